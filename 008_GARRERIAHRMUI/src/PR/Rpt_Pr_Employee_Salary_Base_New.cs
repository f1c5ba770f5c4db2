/*
 * Builds the data behind a salary report and supplies its header values. A constructor stores the
 * caller's keys, then runs LoadData, SetDataSource and SetParameter in that order. LoadData
 * assembles SQL from string-table fragments and the stored values, fills a main table plus lookup
 * tables in one DataSet, and expands backslash-separated paths in each row into three levels of
 * attribute columns. GetAttributeEmployee looks those attributes up in a localized table that it
 * loads into the same DataSet. GetParameter and GetPrarameterList serve the same eight header
 * names.
 */
using System;
using System.Collections;
using System.Data;

using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;

using GARRERIA.Base.Forms;
using System.Data.Common;
using Resources;


namespace GARRERIA.HRMUI.PR
{

    /// <summary>
    /// Report output built on TransactionOutput. Its main table is loaded under the inherited
    /// tablename, and that table is what gets bound as the data member.
    /// </summary>
    public class Rpt_Pr_Employee_Salary_Base_New : TransactionOutput
    {
        /// <summary>
        /// Created on the first LoadData call and reused afterwards. It holds the main table, the
        /// lookup tables added by LoadData and the localized table that GetAttributeEmployee loads
        /// once.
        /// </summary>
        private DataSet dataSet;

 

        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Placed verbatim between SQL fragments in every branch of LoadData, sometimes twice in
        /// one query.
        /// </summary>
        string timeKeepingType = string.Empty;

        /// <summary>
        /// Read only by the third branch of LoadData, where it is bound as a command parameter
        /// together with employee_id.
        /// </summary>
        private string pr_key = string.Empty;
         private string employee_id = string.Empty;
          /// <summary>
          /// If non-empty, selects the first or second branch of LoadData. The first branch passes
          /// it through Functions.PopulateString, and the second inserts it as given.
          /// </summary>
          private string list_employee_id = string.Empty;
          /// <summary>
          /// Set only by the list constructor. It must be non-empty, together with
          /// list_employee_id, for the first branch of LoadData to run.
          /// </summary>
          private string list_pr_key = string.Empty;
        /// <summary>
        /// Only creates the component container. No data is loaded, so dataSet stays null until
        /// LoadData is called.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Base_New()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Single-key constructor. Because list_pr_key stays empty here, LoadData takes the second
        /// branch when list_employee_id is non-empty. Otherwise it takes the third branch if both
        /// _pr_key and _employee_id are non-empty.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain,  string filename, int numberblank,  string _pr_key,string _employee_id,string list_employee_id,string timeKeepingType)
            : base(garreriaMain, null, null, "Table", filename, numberblank)
        {
            this.timeKeepingType = timeKeepingType;
            pr_key = _pr_key;

            this.employee_id = _employee_id;
            this.list_employee_id = list_employee_id;

           

            // LoadData must run first because it creates the DataSet instance that SetDataSource
            // binds. Calling them in the other order would bind a null source.
            LoadData();
            SetDataSource();
            SetParameter();

        }
        /// <summary>
        /// List constructor. pr_key and employee_id stay empty, so if list_employee_id is also
        /// empty no branch of LoadData matches and the bound DataSet stays empty.
        /// </summary>
        public Rpt_Pr_Employee_Salary_Base_New(GARRERIAMain garreriaMain, string filename, int numberblank,  string _list_pr_key, string list_employee_id, string timeKeepingType)
            : base(garreriaMain, null, null, "Table", filename, numberblank)
        {
            this.timeKeepingType = timeKeepingType;
            this.list_pr_key = _list_pr_key;

            this.list_employee_id = list_employee_id;

            LoadData();
            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Binds the DataSet instance itself rather than a copy, so rows that a later LoadData call
        /// places into the same instance are seen through this binding.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = dataSet;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Chooses one of three branches from which fields are non-empty, checked in this order:
        /// both lists, employee list only, then single key with employee id. Each branch reloads
        /// the main table, loads lookup tables and then rewrites the main rows in place.
        /// </summary>
        public void LoadData()
        {
            string sql = string.Empty;
            DbCommand cmd = null;

            // Lazy creation keeps one instance across calls, so a source that is already bound
            // keeps pointing at live data.
            if (this.dataSet == null)
            {
                this.dataSet = new System.Data.DataSet("Table");
            }

                // First branch: an employee list and a key list are both supplied.
                if (list_employee_id != string.Empty && list_pr_key != string.Empty)
                {
                    // Thirteen pieces alternate between fixed SQL fragments and values. The key
                    // list appears three times and timeKeepingType twice. Each list passes through
                    // Functions.PopulateString before insertion.
                    string[] Params = new string[13];
                    Params[0] = StringTable.Get(532465);
                    Params[1] = this.timeKeepingType;
                    Params[2] = StringTable.Get(542933);
                    Params[3] = Functions.PopulateString(this.list_employee_id);
                    Params[4] = StringTable.Get(543026);
                    Params[5] = Functions.PopulateString(list_pr_key);
                    Params[6] = StringTable.Get(543426);
                    Params[7] = Functions.PopulateString(list_pr_key);
                    Params[8] = StringTable.Get(549582);
                    Params[9] = this.timeKeepingType;
                    Params[10] = StringTable.Get(550210);
                    Params[11] = Functions.PopulateString(list_pr_key);
                    Params[12] = StringTable.Get(4915);

                    sql = string.Concat(Params);

                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    // On the first call the table does not exist yet and the name lookup returns
                    // null. On later calls, clearing first stops the new load from adding to the
                    // old rows.
                    if (dataSet.Tables[tablename] != null)
                    {
                        dataSet.Tables[tablename].Clear();
                    }

                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, dataSet, this.tablename);


                    // Second query over the same employee list and timeKeepingType, loaded into
                    // its own named table.
                    string[] paramtheadaychamcong = new string[5];
                    paramtheadaychamcong[0] = StringTable.Get(550291);
                    paramtheadaychamcong[1] = Functions.PopulateString(this.list_employee_id);
                    paramtheadaychamcong[2] = StringTable.Get(551241);
                    paramtheadaychamcong[3] = this.timeKeepingType;
                    paramtheadaychamcong[4] = StringTable.Get(551391);

                    sql = string.Concat(paramtheadaychamcong);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.dataSet, StringTable.Get(526253));


                    // The table name depends on the UI language. English picks the alternative
                    // table, and other languages keep the default.
                    string tbname = StringTable.Get(410098);
                    if (GARRERIAMain.Language == Language.EN)
                    {
                        tbname = StringTable.Get(410123);
                    }

                    // Loads a third table from the language-dependent source chosen above.
                    sql = string.Concat(StringTable.Get(526314), tbname, StringTable.Get(551629));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.dataSet, StringTable.Get(405436));

                    DataTable dt = this.dataSet.Tables[StringTable.Get(405436)];

                    // Setting the primary key requires the loaded key column to hold unique
                    // values. Duplicates make the assignment throw.
                    dt.PrimaryKey = new DataColumn[] { this.dataSet.Tables[StringTable.Get(405436)].Columns[StringTable.Get(396344)] };

                    // Each main row carries two backslash-separated path columns. Reading from the
                    // end, each path gives up to three levels, and every level gets five columns:
                    // four attributes from GetAttributeEmployee plus the segment text. Example:
                    // "A\B\C" gives level1 "C", level2 "B" and level3 "A".
                    foreach (DataRow row in dataSet.Tables[tablename].Rows)
                    {
                        string emlist = row[StringTable.Get(293857)].ToString();
                        // Splitting an empty value still yields one empty element, so level1
                        // becomes "" and is looked up like any other code.
                        string[] strlist = emlist.Split('\\');
                        if (strlist.Length > 0)
                        {
                            string level1 = strlist[strlist.Length - 1];
                            // Each call returns a new four-slot array taken from the last matching
                            // row of the localized table. Slots stay null when nothing matches.
                            row[StringTable.Get(381620)] = this.GetAttributeEmployee(level1)[0];
                            row[StringTable.Get(552137)] = level1;
                            row[StringTable.Get(552164)] = this.GetAttributeEmployee(level1)[1];
                            row[StringTable.Get(552191)] = this.GetAttributeEmployee(level1)[2];
                            row[StringTable.Get(552234)] = this.GetAttributeEmployee(level1)[3];
                        }
                        else
                        {
                            // Fallback: copies the row's own columns into the level-1 columns
                            // instead of looked-up values.
                            row[StringTable.Get(381620)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(552164)] = row[StringTable.Get(552277)];
                            row[StringTable.Get(552137)] = row[StringTable.Get(29148)];
                            row[StringTable.Get(552191)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(552234)] = row[StringTable.Get(552324)];
                        }
                        // Paths with a single segment, such as "C", skip this block and fill level
                        // 2 from the row's own columns.
                        if (strlist.Length > 1)
                        {
                            string level2 = strlist[strlist.Length - 2];
                            row[StringTable.Get(552375)] = this.GetAttributeEmployee(level2)[0];
                            row[StringTable.Get(552396)] = level2;
                            row[StringTable.Get(552423)] = this.GetAttributeEmployee(level2)[1];
                            row[StringTable.Get(552450)] = this.GetAttributeEmployee(level2)[2];
                            row[StringTable.Get(552493)] = this.GetAttributeEmployee(level2)[3];
                        }
                        else
                        {
                            row[StringTable.Get(552375)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(552423)] = row[StringTable.Get(552277)];
                            row[StringTable.Get(552396)] = row[StringTable.Get(29148)];
                            row[StringTable.Get(552450)] = row[StringTable.Get(200098)];
                            row[StringTable.Get(552493)] = row[StringTable.Get(552324)];
                        }
                        // A third level exists only when the path has at least three segments. For
                        // "B\C" the row's own values are copied here instead.
                        if (strlist.Length > 2)
                        {
                            string level3 = strlist[strlist.Length - 3];
                            row[StringTable.Get(552536)] = this.GetAttributeEmployee(level3)[0];
                            row[StringTable.Get(552557)] = this.GetAttributeEmployee(level3)[1];
                            row[StringTable.Get(552584)] = level3;
                            row[StringTable.Get(552611)] = this.GetAttributeEmployee(level3)[2];
                            row[StringTable.Get(552654)] = this.GetAttributeEmployee(level3)[3];
                        }
                        else
                        {
                            row[StringTable.Get(552536)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(552557)] = row[StringTable.Get(552277)];
                            row[StringTable.Get(552584)] = row[StringTable.Get(29148)];
                            row[StringTable.Get(552611)] = row[StringTable.Get(200098)];
                            row[StringTable.Get(552654)] = row[StringTable.Get(552324)];
                        }

                        // The second path column gets the same three-level treatment and writes a
                        // separate set of fifteen columns.
                        string listpr_key = row[StringTable.Get(552697)].ToString();
                        strlist = listpr_key.Split('\\');
                        if (strlist.Length > 0)
                        {
                            string level1 = strlist[strlist.Length - 1];
                            row[StringTable.Get(552766)] = this.GetAttributeEmployee(level1)[0];
                            row[StringTable.Get(552795)] = level1;
                            row[StringTable.Get(552830)] = this.GetAttributeEmployee(level1)[1];
                            row[StringTable.Get(552865)] = this.GetAttributeEmployee(level1)[2];
                            row[StringTable.Get(552916)] = this.GetAttributeEmployee(level1)[3];
                        }
                        else
                        {
                            row[StringTable.Get(552766)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(552830)] = row[StringTable.Get(552277)];
                            row[StringTable.Get(552795)] = row[StringTable.Get(29148)];
                            row[StringTable.Get(552865)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(552916)] = row[StringTable.Get(552324)];
                        }
                        if (strlist.Length > 1)
                        {
                            string level2 = strlist[strlist.Length - 2];
                            row[StringTable.Get(552967)] = this.GetAttributeEmployee(level2)[0];
                            row[StringTable.Get(552996)] = level2;
                            row[StringTable.Get(553031)] = this.GetAttributeEmployee(level2)[1];
                            row[StringTable.Get(553066)] = this.GetAttributeEmployee(level2)[2];
                            row[StringTable.Get(553117)] = this.GetAttributeEmployee(level2)[3];
                        }
                        else
                        {
                            row[StringTable.Get(552967)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(553031)] = row[StringTable.Get(552277)];
                            row[StringTable.Get(552996)] = row[StringTable.Get(29148)];
                            row[StringTable.Get(553066)] = row[StringTable.Get(200098)];
                            row[StringTable.Get(553117)] = row[StringTable.Get(552324)];
                        }
                        if (strlist.Length > 2)
                        {
                            string level3 = strlist[strlist.Length - 3];
                            row[StringTable.Get(553168)] = this.GetAttributeEmployee(level3)[0];
                            row[StringTable.Get(553197)] = this.GetAttributeEmployee(level3)[1];
                            row[StringTable.Get(553232)] = level3;
                            row[StringTable.Get(553267)] = this.GetAttributeEmployee(level3)[2];
                            row[StringTable.Get(553318)] = this.GetAttributeEmployee(level3)[3];
                        }
                        else
                        {
                            row[StringTable.Get(553168)] = row[StringTable.Get(3199)];
                            row[StringTable.Get(553197)] = row[StringTable.Get(552277)];
                            row[StringTable.Get(553232)] = row[StringTable.Get(29148)];
                            row[StringTable.Get(553267)] = row[StringTable.Get(200098)];
                            row[StringTable.Get(553318)] = row[StringTable.Get(552324)];
                        }
                    }

                }

                else if (list_employee_id != string.Empty && list_pr_key == string.Empty)
                {
                    string[] Params = new string[5];
                    Params[0] = StringTable.Get(553369);
                    Params[1] = this.timeKeepingType;
                    Params[2] = StringTable.Get(559891);
                    Params[3] = this.list_employee_id;
                    Params[4] = StringTable.Get(32813);

                    sql = string.Concat(Params);
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    if (this.dataSet.Tables[tablename] != null)
                    {
                        dataSet.Tables[tablename].Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dataSet, this.tablename);

                    // Loads the same lookup table name as the first branch. Here the merge loop
                    // below reads it.
                    string[] paramtheadaychamcong = new string[5];
                    paramtheadaychamcong[0] = StringTable.Get(560251);
                    paramtheadaychamcong[1] = this.list_employee_id;
                    paramtheadaychamcong[2] = StringTable.Get(560893);
                    paramtheadaychamcong[3] = this.timeKeepingType;
                    paramtheadaychamcong[4] = StringTable.Get(560994);

                    sql = string.Concat(paramtheadaychamcong);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.dataSet, StringTable.Get(526253));

                    // The table name again depends on the language, as in the first branch.
                    string tbname = StringTable.Get(410098);
                    if (GARRERIAMain.Language == Language.EN)
                    {
                        tbname = StringTable.Get(410123);
                    }

                    sql = string.Concat(StringTable.Get(526314), tbname, StringTable.Get(551629));
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, this.dataSet, StringTable.Get(405436));

                    // The unique-key rule from the first branch applies to this third table as
                    // well.
                    DataTable dt = this.dataSet.Tables[StringTable.Get(405436)];

                    dt.PrimaryKey = new DataColumn[] { this.dataSet.Tables[StringTable.Get(405436)].Columns[StringTable.Get(396344)] };

                    // For each live main row, the first lookup row in load order with the same key
                    // and a strictly earlier date is chosen. Its values are copied into the main
                    // row. Example: main date 15, lookup dates 20, 10, 1 in that order — 20 is
                    // skipped, 10 is used, and 1 is never reached.
                    foreach (DataRow row in dataSet.Tables[tablename].Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            try
                            {
                                foreach (DataRow columnRow in dataSet.Tables[StringTable.Get(526253)].Rows)
                                {
                                    if (row[StringTable.Get(4996)].ToString() == columnRow[StringTable.Get(4996)].ToString())
                                    {
                                        // A null date in either row makes Convert.ToDateTime
                                        // throw. The catch below then skips the rest of this row.
                                        DateTime rowDate = Convert.ToDateTime(row[StringTable.Get(24457)]);
                                        if (rowDate.CompareTo(Convert.ToDateTime(columnRow[StringTable.Get(24457)])) > 0)
                                        {
                                            // For each code in the third table, the lookup row's
                                            // column named by that code is copied into the main
                                            // row's column named by the prefix plus that code. The
                                            // copy happens only when both columns exist, so
                                            // missing columns are skipped silently.
                                            foreach (DataRow employeeRow in dataSet.Tables[StringTable.Get(405436)].Rows)
                                            {
                                                if (row.Table.Columns.Contains(StringTable.Get(527124) + employeeRow[StringTable.Get(396344)].ToString()))
                                                {
                                                    if (columnRow.Table.Columns.Contains(employeeRow[StringTable.Get(396344)].ToString()))
                                                    {
                                                        row[StringTable.Get(527124) + employeeRow[StringTable.Get(396344)].ToString()] = columnRow[employeeRow[StringTable.Get(396344)].ToString()];
                                                    }
                                                }
                                            }
                                            // Stops at the first qualifying lookup row, so the
                                            // order in which lookup rows were loaded decides which
                                            // values win.
                                            break;
                                        }
                                    }
                                }

                                // When the row's code column is filled, the code is joined to a
                                // fixed prefix and the result is localized into another column.
                                // Empty codes leave that column untouched.
                                if (row[StringTable.Get(3724)].ToString() != string.Empty)
                                {
                                    row[StringTable.Get(527139)] = GARRERIAMain.MsgManager.Localize(StringTable.Get(78485) + row[StringTable.Get(3724)].ToString());
                                }
                                // Commits pending edits on the row before moving on.
                                row.EndEdit();
                            }
                            catch (Exception ex)
                            {
                                // The error is shown per row and the loop continues. A bad row
                                // does not stop the others, but each failing row opens its own
                                // message box.
                                GARRERIAMessageBox.ShowErrorMessage(ex.ToString());
                            }
                        }
                    }
                }
                else if (pr_key != string.Empty && employee_id != string.Empty)
                {
                    string[] Params = new string[5];
                    Params[0] = StringTable.Get(532465);
                    Params[1] = this.timeKeepingType;
                    Params[2] = StringTable.Get(561180);
                    Params[3] = this.timeKeepingType;
                    Params[4] = StringTable.Get(568498);

                    sql = string.Concat(Params);
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(4761), DbType.String, this.pr_key);
                    GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(4996), DbType.String, this.employee_id);

                    if (this.dataSet.Tables[tablename] != null)
                    {
                        dataSet.Tables[tablename].Clear();
                    }
                    this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.dataSet, this.tablename);

                    // The follow-up query runs only when the main query returned rows. Its date
                    // comes from the first row alone.
                    if (dataSet.Tables[tablename].Rows.Count > 0)
                    {
                        DateTime p_date = Convert.ToDateTime(dataSet.Tables[this.tablename].Rows[0][StringTable.Get(24457)]);

                        string[] param1 = new string[5];
                        param1[0] = StringTable.Get(568589);
                        // BuildParameterName supplies the placeholder names that sit in the SQL
                        // text. The parameters added below use the same base names, so the two
                        // must stay matched.
                        param1[1] = GARRERIAMain.BuildParameterName(StringTable.Get(4996));
                        param1[2] = StringTable.Get(569351);
                        param1[3] = GARRERIAMain.BuildParameterName(StringTable.Get(24457));
                        param1[4] = StringTable.Get(569909);

                        sql = string.Concat(param1);
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(24457), DbType.DateTime, p_date);
                        GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(4996), DbType.String, this.employee_id);
                        // Cleared before loading so repeated calls replace rather than add rows.
                        // On the first call the table is absent and this step is skipped.
                        if (dataSet.Tables[StringTable.Get(532422)] != null)
                        {
                            dataSet.Tables[StringTable.Get(532422)].Clear();
                        }

                        GARRERIAMain.DbMain.LoadDataSet(cmd, dataSet, StringTable.Get(532422));
                    }


                    // Repeats the two-path, three-level expansion of the first branch on every
                    // main row, whether or not the follow-up query ran.
                    foreach (DataRow dr in dataSet.Tables[tablename].Rows)
                    {
                        string listemployee_id = dr[StringTable.Get(293857)].ToString();
                        char[] MyChar = { '\\' };
                        string[] NewString = listemployee_id.Split(MyChar);
                        if (NewString.Length > 0)
                        {
                            string level1 = NewString[NewString.Length - 1];
                            dr[StringTable.Get(381620)] = this.GetAttributeEmployee(level1)[0];
                            dr[StringTable.Get(552137)] = level1;
                            dr[StringTable.Get(552164)] = this.GetAttributeEmployee(level1)[1];
                            dr[StringTable.Get(552191)] = this.GetAttributeEmployee(level1)[2];
                            dr[StringTable.Get(552234)] = this.GetAttributeEmployee(level1)[3];
                        }
                        else
                        {
                            dr[StringTable.Get(381620)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(552164)] = dr[StringTable.Get(552277)];
                            dr[StringTable.Get(552137)] = dr[StringTable.Get(29148)];
                            dr[StringTable.Get(552191)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(552234)] = dr[StringTable.Get(552324)];
                        }
                        if (NewString.Length > 1)
                        {
                            string level2 = NewString[NewString.Length - 2];
                            dr[StringTable.Get(552375)] = this.GetAttributeEmployee(level2)[0];
                            dr[StringTable.Get(552396)] = level2;
                            dr[StringTable.Get(552423)] = this.GetAttributeEmployee(level2)[1];
                            dr[StringTable.Get(552450)] = this.GetAttributeEmployee(level2)[2];
                            dr[StringTable.Get(552493)] = this.GetAttributeEmployee(level2)[3];
                        }
                        else
                        {
                            dr[StringTable.Get(552375)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(552423)] = dr[StringTable.Get(552277)];
                            dr[StringTable.Get(552396)] = dr[StringTable.Get(29148)];
                            dr[StringTable.Get(552450)] = dr[StringTable.Get(200098)];
                            dr[StringTable.Get(552493)] = dr[StringTable.Get(552324)];
                        }
                        if (NewString.Length > 2)
                        {
                            string level3 = NewString[NewString.Length - 3];
                            dr[StringTable.Get(552536)] = this.GetAttributeEmployee(level3)[0];
                            dr[StringTable.Get(552557)] = this.GetAttributeEmployee(level3)[1];
                            dr[StringTable.Get(552584)] = level3;
                            dr[StringTable.Get(552611)] = this.GetAttributeEmployee(level3)[2];
                            dr[StringTable.Get(552654)] = this.GetAttributeEmployee(level3)[3];
                        }
                        else
                        {
                            dr[StringTable.Get(552536)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(552557)] = dr[StringTable.Get(552277)];
                            dr[StringTable.Get(552584)] = dr[StringTable.Get(29148)];
                            dr[StringTable.Get(552611)] = dr[StringTable.Get(200098)];
                            dr[StringTable.Get(552654)] = dr[StringTable.Get(552324)];
                        }

                        // The second path column fills its own fifteen level columns, exactly as
                        // in the first branch.
                        string listEmployee_id_no_name = dr[StringTable.Get(552697)].ToString();
                        NewString = listEmployee_id_no_name.Split(MyChar);
                        if (NewString.Length > 0)
                        {
                            string level1 = NewString[NewString.Length - 1];
                            dr[StringTable.Get(552766)] = this.GetAttributeEmployee(level1)[0];
                            dr[StringTable.Get(552795)] = level1;
                            dr[StringTable.Get(552830)] = this.GetAttributeEmployee(level1)[1];
                            dr[StringTable.Get(552865)] = this.GetAttributeEmployee(level1)[2];
                            dr[StringTable.Get(552916)] = this.GetAttributeEmployee(level1)[3];
                        }
                        else
                        {
                            dr[StringTable.Get(552766)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(552830)] = dr[StringTable.Get(552277)];
                            dr[StringTable.Get(552795)] = dr[StringTable.Get(29148)];
                            dr[StringTable.Get(552865)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(552916)] = dr[StringTable.Get(552324)];
                        }
                        if (NewString.Length > 1)
                        {
                            string level2 = NewString[NewString.Length - 2];
                            dr[StringTable.Get(552967)] = this.GetAttributeEmployee(level2)[0];
                            dr[StringTable.Get(552996)] = level2;
                            dr[StringTable.Get(553031)] = this.GetAttributeEmployee(level2)[1];
                            dr[StringTable.Get(553066)] = this.GetAttributeEmployee(level2)[2];
                            dr[StringTable.Get(553117)] = this.GetAttributeEmployee(level2)[3];
                        }
                        else
                        {
                            dr[StringTable.Get(552967)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(553031)] = dr[StringTable.Get(552277)];
                            dr[StringTable.Get(552996)] = dr[StringTable.Get(29148)];
                            dr[StringTable.Get(553066)] = dr[StringTable.Get(200098)];
                            dr[StringTable.Get(553117)] = dr[StringTable.Get(552324)];
                        }
                        if (NewString.Length > 2)
                        {
                            string level3 = NewString[NewString.Length - 3];
                            dr[StringTable.Get(553168)] = this.GetAttributeEmployee(level3)[0];
                            dr[StringTable.Get(553197)] = this.GetAttributeEmployee(level3)[1];
                            dr[StringTable.Get(553232)] = level3;
                            dr[StringTable.Get(553267)] = this.GetAttributeEmployee(level3)[2];
                            dr[StringTable.Get(553318)] = this.GetAttributeEmployee(level3)[3];
                        }
                        else
                        {
                            dr[StringTable.Get(553168)] = dr[StringTable.Get(3199)];
                            dr[StringTable.Get(553197)] = dr[StringTable.Get(552277)];
                            dr[StringTable.Get(553232)] = dr[StringTable.Get(29148)];
                            dr[StringTable.Get(553267)] = dr[StringTable.Get(200098)];
                            dr[StringTable.Get(553318)] = dr[StringTable.Get(552324)];
                        }
                    }

                }

        }

        /// <summary>
        /// On the first call the localized table is loaded into the DataSet, and later calls reuse
        /// it. Every live row is scanned with a case-sensitive ordinal comparison of its code.
        /// There is no break, so a duplicate code returns the attributes of its last row, and an
        /// unknown code returns four nulls.
        /// </summary>
        private string[] GetAttributeEmployee(string employee_id)
        {

            string[] value = new string[4];
            // IndexOf gives -1 for a missing table name, which triggers the one-time load.
            if (dataSet.Tables.IndexOf(StringTable.Get(3119)) < 0)
            {
                // LoadLocalizedTable places the table into dataSet under the checked name, which
                // is where the scan below finds it.
                DataTable tempdt = this.GARRERIAMain.TableManager.LoadLocalizedTable( dataSet, StringTable.Get(3119), StringTable.Get(570109), StringTable.Get(8117));

            }

            foreach(DataRow dr in dataSet.Tables[StringTable.Get(3119)].Rows)
            {
                // Rows marked deleted are skipped, because reading their current values would
                // throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    if (dr[StringTable.Get(3162)].ToString().Equals(employee_id))
                    {
                        value[0] = dr[StringTable.Get(3199)].ToString();
                        value[1] = dr[StringTable.Get(552277)].ToString();                       
                        value[2] = dr[StringTable.Get(200098)].ToString();
                        value[3] = dr[StringTable.Get(552324)].ToString();
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// Header values come from system variables, trimmed of surrounding spaces. A first name
        /// checked before the switch also reads a system variable of the same name. Names that are
        /// not handled return an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == StringTable.Get(82242))
            {
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(82242)).ToString().Trim();
            }
            switch (paraname)
            {
                case "COMPANY":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY").ToString().Trim();
                case "BRANCH":
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
                case "ADDRESSLINE1":
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
                case "ADDRESSLINE2":
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
                case "ADDRESSLINE3":
                    return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
                case "REPORT_DATE":
                    // Thirteen pieces: a system value, then localized labels and fixed separators
                    // around day, month and year. Day 5 and month 3 become "05" and "03", and the
                    // year is written in full.
                    string[] reportDateParts = new string[13];
                    reportDateParts[0] = GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
                    reportDateParts[1] = StringTable.Get(244480);
                    reportDateParts[2] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                    reportDateParts[3] = StringTable.Get(4915);
                    reportDateParts[4] = DateTime.Today.Day.ToString().PadLeft(2, '0');
                    reportDateParts[5] = StringTable.Get(4915);
                    reportDateParts[6] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                    reportDateParts[7] = StringTable.Get(4915);
                    reportDateParts[8] = DateTime.Today.Month.ToString().PadLeft(2, '0');
                    reportDateParts[9] = StringTable.Get(4915);
                    reportDateParts[10] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                    reportDateParts[11] = StringTable.Get(4915);
                    reportDateParts[12] = DateTime.Today.Year.ToString();
                    return string.Concat(reportDateParts);
                // Built from the start of the base report period. Unlike REPORT_DATE, the month
                // here is not zero-padded, so month 3 appears as "3".
                case "PAGE":
                    string[] periodParts = new string[5];
                    periodParts[0] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                    periodParts[1] = StringTable.Get(4915);
                    periodParts[2] = base.ReportPeriod.DayStart.Month.ToString();
                    periodParts[3] = StringTable.Get(93624);
                    periodParts[4] = base.ReportPeriod.DayStart.Year.ToString();
                    return string.Concat(periodParts);
            }
            return "";
        }

        /// <summary>
        /// Only creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

  
        /// <summary>
        /// Lists the same eight names that GetParameter answers, in the same order. A name added to
        /// one method needs adding to the other, or it yields an empty value.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList lstPara = new ArrayList();
            lstPara.Add(StringTable.Get(82242));
            lstPara.Add("COMPANY");
            lstPara.Add("BRANCH");
            lstPara.Add("ADDRESSLINE1");
            lstPara.Add("ADDRESSLINE2");
            lstPara.Add("ADDRESSLINE3");
            lstPara.Add("REPORT_DATE");
            lstPara.Add("PAGE");
            return lstPara;
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base class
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
    }
}
