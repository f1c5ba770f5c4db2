/*
 * Loads and shapes the data for a DevExpress job report by project and answers the report's named
 * parameters. Each data constructor stores its inputs, then calls LoadData, SetDataSource and
 * SetParameter in that order. LoadData fills the shared _InforDataSet with several tables: the
 * user's info row, the main job table limited by the date range and by the current employee or a
 * list of ids, and lookup tables. It then adds progress text and combined job names to each job
 * row and writes totals from stored-procedure output into a summary table. SetDataSource binds
 * that DataSet, and GetParameter builds each parameter named in GetPrarameterList.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;

using System.ComponentModel;

using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Utilities;
using Resources;

namespace GARRERIA.HRMUI.JOB
{
    /// <summary>
    /// Summary description for Rpt_HR_Project_Job.
    /// </summary>
    public class Rpt_Hr_Project_Job : TransactionOutput
    {
        #region Khai báo các biến
        string recipientFilter = string.Empty;
        //Chuỗi điều kiện khi lọc dữ liệu.
        public string mOrganizationFilter
        = StringTable.Get(8117);

        /// <summary>
        /// Inclusive report range passed into the query text and the stored procedures; the second
        /// constructor leaves both at DateTime.MinValue unless LoadData resets them.
        /// </summary>
        private DateTime _Start;
        private DateTime _End;
        /// <summary>
        /// Holds every table LoadData fills (info, main report table, lookups, procedure output);
        /// the report binds to it as a whole.
        /// </summary>
        private DataSet _InforDataSet;
        /// <summary>
        /// Reused for every command in LoadData, so it only ever holds the most recent command.
        /// </summary>
        private DbCommand _InforCommand;

        /// <summary>
        /// Set only by the second constructor; when true, LoadData normalizes an unset date range
        /// before querying.
        /// </summary>
        private bool _distinct = false;
        /// <summary>
        /// When true, LoadData filters by the current employee even if an id list was supplied.
        /// </summary>
        private bool _IsPersonal = false;

        /// <summary>
        /// Taken from the first info row; stays empty when the info query returns no rows.
        /// </summary>
        private string ProjectME = string.Empty;
        /// <summary>
        /// First row of the info table, or null when that query returns nothing; GetParameter
        /// checks for null before reading it.
        /// </summary>
        private DataRow _dr = null;
        private DataRow _drFStatus;

        /// <summary>
        /// Separator-delimited list of ids; empty means filter by the current employee instead.
        /// </summary>
        private string _PrListChildOrgId = string.Empty;

        private System.ComponentModel.IContainer _components;
        #endregion

        #region Khởi tạo, tham số, hàm tạo

        /// <summary>
        /// Loads no data: _InforDataSet stays null and only the component container is created.
        /// </summary>
        public Rpt_Hr_Project_Job()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public Rpt_Hr_Project_Job(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DateTime Start, DateTime End, bool IsPersonal, string PrListChildOrgId)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // Store the inputs before LoadData runs, since LoadData reads all four.
            _Start = Start;
            _End = End;
            _IsPersonal = IsPersonal;
            _PrListChildOrgId = PrListChildOrgId;

            _InforDataSet = new DataSet();

            InitializeComponent();
            // LoadData must finish before SetDataSource, which binds the DataSet it fills.
            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Project_Job(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The date range is not passed here, so _Start and _End keep their default values
            // until LoadData checks them.
            _distinct = distinct;

            _InforDataSet = new DataSet();

            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion

        #region Các hàm xử lý
        public void LoadData()
        {
            string query = string.Empty;
            string cond = string.Empty;

            // When either bound is unset or equals 1900-01-01, both bounds are forced to that
            // date, so the range never has only one of them set.
            if (_distinct)
            {
                if (_Start == DateTime.MinValue || _End == DateTime.MinValue || _Start == new DateTime(1900, 01, 01) || _End == new DateTime(1900, 01, 01))
                {
                    _Start = new DateTime(1900, 01, 01);
                    _End = new DateTime(1900, 01, 01);
                }
            }

            // The employee id has its single quotes doubled before it is concatenated into the SQL
            // text.
            query = StringTable.Get(1080713) + EscapeQuotes(GARRERIAMain.UserInfo.EmployeeId) + StringTable.Get(123194);

            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(query), _InforDataSet, StringTable.Get(285635));

            // When no info row is found, _dr stays null and cond stays empty, so the main query is
            // built with no employee or id condition.
            if (_InforDataSet.Tables[StringTable.Get(285635)].Rows.Count > 0)
            {
                _dr = _InforDataSet.Tables[StringTable.Get(285635)].Rows[0];

                ProjectME = _dr[StringTable.Get(29148)].ToString();

                // With no id list, or in personal mode, the condition uses the current employee id
                // twice; otherwise it uses the quoted id list.
                if (_PrListChildOrgId == string.Empty || _IsPersonal ==true )
                {
                    cond = StringTable.Get(1081111) + EscapeQuotes(GARRERIAMain.UserInfo.EmployeeId) + StringTable.Get(1081184) + EscapeQuotes(GARRERIAMain.UserInfo.EmployeeId) + StringTable.Get(1081283);
                }
                else
                {
                    cond = StringTable.Get(1081294) + QuoteIdList(_PrListChildOrgId) + StringTable.Get(329969);
                }

            }
            query = StringTable.Get(1081379);

            // Lookup table later searched per job row to collect related names.
            var tb = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(query), StringTable.Get(8084));

            // The main query joins the formatted start and end dates and cond into one SQL string;
            // cond may be empty.
            query = StringTable.Get(1081494) + Functions.ParseDate(_Start) + StringTable.Get(6412) + Functions.ParseDate(_End) + StringTable.Get(4915) + cond + StringTable.Get(844628);

            _InforCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);

            GARRERIAMain.DbMain.LoadDataSet(_InforCommand, _InforDataSet, tablename);

            // Rows.Find below looks up by primary key, so this table must have one defined; a row
            // with no match keeps its column unchanged.
            DataTable tb_Project = GARRERIA.HRMBusiness.Hrm_Job.Job_Progress.DM_PROGRESS(GARRERIAMain);

            foreach (DataRow row in _InforDataSet.Tables[tablename].Rows)
            {
                DataRow dr_Progress = tb_Project.Rows.Find(row[StringTable.Get(1084044)]);
                if (dr_Progress != null)
                {
                    row[StringTable.Get(1084069)] = dr_Progress[StringTable.Get(3744)];
                    
                }
                // Finds the lookup rows linked to this job row by one of its column values.
                var tmpRows = tb.Select(StringTable.Get(1084147) + Functions.PopulateString(row[StringTable.Get(1084104)].ToString()) + StringTable.Get(4915));

                var jobName = string.Join(StringTable.Get(244480), tmpRows.Select(c => c.Field<string>(StringTable.Get(1110))).ToArray());

                // A job with no linked names keeps only its own name; otherwise the linked names
                // follow it. For example, own name A with linked B and C gives A, B and C joined
                // by the same separator.
                if (string.IsNullOrWhiteSpace(jobName.Trim()))
                    jobName = row[StringTable.Get(1110)].ToString();
                else
                    jobName = row[StringTable.Get(1110)].ToString() + StringTable.Get(244480) + jobName;

                row[StringTable.Get(10538)] = jobName;
            }

            // Three more tables are loaded by fixed queries; the second and third also receive
            // stored-procedure output below.
            query = StringTable.Get(1084180);
            _InforCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(_InforCommand, _InforDataSet, StringTable.Get(1084494));

            query = StringTable.Get(1084507);
            _InforCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(_InforCommand, _InforDataSet, StringTable.Get(1084841));

            query = StringTable.Get(1084860);
            _InforCommand = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            GARRERIAMain.DbMain.LoadDataSet(_InforCommand, _InforDataSet, StringTable.Get(1085190));

            var db_Out = new DataTable();

            // Same test as the one that built cond, so the procedure choice matches the row
            // filter.
            if (_PrListChildOrgId == string.Empty || _IsPersonal)
            {
                // Any exception is swallowed, including one from reading _dr when the info query
                // returned no rows. The copy then holds whatever the table already contains from
                // the earlier fixed query.
                try
                {
                    _InforCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(1085209));
                    _InforCommand.CommandType = CommandType.StoredProcedure;
                    GARRERIAMain.DbMain.AddInParameter(_InforCommand, StringTable.Get(1085260), DbType.String, _dr[StringTable.Get(123482)].ToString());
                    GARRERIAMain.DbMain.AddInParameter(_InforCommand, StringTable.Get(1085271), DbType.DateTime, _Start);
                    GARRERIAMain.DbMain.AddInParameter(_InforCommand, StringTable.Get(1085290), DbType.DateTime, _End);
                    // Loads into the same table name as the earlier fixed query.
                    GARRERIAMain.DbMain.LoadDataSet(_InforCommand, _InforDataSet, StringTable.Get(1084841));
                }
                catch
                {
                }
                // Copy detaches the totals source from the DataSet so the Compute calls below read
                // a snapshot.
                db_Out = _InforDataSet.Tables[StringTable.Get(1084841)].Copy();
            }
            else
            {
                // Splits the id list on the same separator QuoteIdList uses and strips quote
                // characters, so each procedure call gets a bare id.
                var ls = _PrListChildOrgId.Split((char)IntConstants.Get(403500)).Select(c => c.Replace(StringTable.Get(6511), "")).ToArray();
                // One procedure call per id, each loading into the same table name; a failing id
                // is skipped silently.
                foreach (var employeeId in ls)
                {
                    try
                    {
                        _InforCommand = GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(1085305));
                        _InforCommand.CommandType = CommandType.StoredProcedure;
                        GARRERIAMain.DbMain.AddInParameter(_InforCommand, StringTable.Get(1085352), DbType.String, employeeId);
                        GARRERIAMain.DbMain.AddInParameter(_InforCommand, StringTable.Get(1085271), DbType.DateTime, _Start);
                        GARRERIAMain.DbMain.AddInParameter(_InforCommand, StringTable.Get(1085290), DbType.DateTime, _End);
                        GARRERIAMain.DbMain.LoadDataSet(_InforCommand, _InforDataSet, StringTable.Get(1085190));
                    }
                    catch
                    {
                    }
                }
                db_Out = _InforDataSet.Tables[StringTable.Get(1085190)].Copy();
            }
            // With no procedure rows, the summary columns are left as loaded.
            if (db_Out.Rows.Count > 0)
            {
                // Every summary row receives the same five aggregates over all of db_Out, because
                // the empty filter selects all rows.
                foreach (DataRow row in _InforDataSet.Tables[StringTable.Get(1084494)].Rows)
                {
                    row[StringTable.Get(1085363)] = db_Out.Compute(StringTable.Get(1085380), "");
                    row[StringTable.Get(1085407)] = db_Out.Compute(StringTable.Get(1085424), "");
                    row[StringTable.Get(1085451)] = db_Out.Compute(StringTable.Get(1085464), "");
                    row[StringTable.Get(1085487)] = db_Out.Compute(StringTable.Get(1085514), "");
                    row[StringTable.Get(1085551)] = db_Out.Compute(StringTable.Get(1085576), "");
                }
            }
        }

        /// <summary>
        /// Truyền dữ liệu vào DataSource
        /// </summary>
        public override void SetDataSource()
        {
            // The whole DataSet is bound and DataMember picks the main report table by name.
            this.DataSource = _InforDataSet;
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Trả về từng tham số của báo biểu để có thể gọi trong thiết kế mẫu in
        /// </summary>
        /// <param name="paraname">Tên tham số</param>
        /// <returns>Giá trị tham số</returns>
        protected override string GetParameter(string paraname)
        {
            // Names are compared in order and the first match wins; an unknown name falls through
            // to an empty string.
            if (paraname == StringTable.Get(19123))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();

            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();

            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();

            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();

            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();

            if (paraname == StringTable.Get(19229))
                return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(1085645), StringTable.Get(1085645));

            if (paraname == StringTable.Get(19252))
            {
                // Builds the date line from localized labels and today's day, month and year
                // joined by a separator; numbers are not zero-padded, so the fifth of March prints
                // as 5 and 3.
                return string.Concat(new string[]
                {
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19532)),
                    StringTable.Get(4915),
                    DateTime.Today.Day.ToString(),
                    StringTable.Get(4915),
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19547)),
                    StringTable.Get(4915),
                    DateTime.Today.Month.ToString(),
                    StringTable.Get(4915),
                    GARRERIAMain.MsgManager.Localize(StringTable.Get(19566)),
                    StringTable.Get(4915),
                    DateTime.Today.Year.ToString()
                });
            }

            if (paraname == StringTable.Get(4996))
                return GARRERIAMain.UserInfo.EmployeeId;

            if (paraname == StringTable.Get(1110))
                return GARRERIAMain.UserInfo.UserName;

            if (paraname == StringTable.Get(5273))
                return GARRERIAMain.UserInfo.OrganizationID;

            if (paraname == StringTable.Get(5304))
            {
                // Looks up the user's organization row in the cached table; the organization id
                // goes into the filter without quote escaping.
                var dr = GARRERIAMain.TableDm_Organization.Select(StringTable.Get(1085700) + GARRERIAMain.UserInfo.OrganizationID + StringTable.Get(123194));

                if (dr.Length > 0)
                {
                    return dr[0][StringTable.Get(5304)].ToString();
                }
                return string.Empty;
            }

            if (paraname == StringTable.Get(3162))
            {
                // _dr is null when the info query found no row, so an empty string is returned
                // instead.
                if (_dr != null)
                {
                    return _dr[StringTable.Get(29148)].ToString();
                }
                return string.Empty;
            }

            if (paraname == StringTable.Get(3199))
            {
                if (_dr != null)
                {
                    return _dr[StringTable.Get(3199)].ToString();
                }
                return string.Empty;
            }

            // Dates are formatted with a pattern from the string table; an unset range prints
            // DateTime.MinValue or 1900-01-01, depending on LoadData.
            if (paraname == StringTable.Get(1085611))
                return _Start.ToString(StringTable.Get(26117));

            if (paraname == StringTable.Get(1085630))
                return _End.ToString(StringTable.Get(26117));

            return "";
        }

        /// <summary>
        /// Tạo giá trị truyền vào tham số khi refresh
        /// </summary>
        /// <returns></returns>
        public override ArrayList GetPrarameterList()
        {

            // Holds the same 15 names GetParameter answers, so add or remove a parameter in both
            // places.
            ArrayList paraList = new ArrayList();

            paraList.Add(StringTable.Get(19123));
            paraList.Add(StringTable.Get(19148));
            paraList.Add(StringTable.Get(19179));
            paraList.Add(StringTable.Get(19206));
            paraList.Add(StringTable.Get(19275));
            paraList.Add(StringTable.Get(19229));
            paraList.Add(StringTable.Get(19252));
            paraList.Add(StringTable.Get(4996));
            paraList.Add(StringTable.Get(1110));
            paraList.Add(StringTable.Get(5273));
            paraList.Add(StringTable.Get(5304));
            paraList.Add(StringTable.Get(3162));
            paraList.Add(StringTable.Get(3199));
            paraList.Add(StringTable.Get(1085611));
            paraList.Add(StringTable.Get(1085630));

            return paraList;
        }
        #endregion

        /// <summary>
        /// Builds a filter string for the manager's organizations; if the first query finds a row,
        /// it combines that row's value with ProjectME and queries again. Otherwise it falls back
        /// to a condition on ProjectME and the employee id.
        /// </summary>
        private string GetFilterSetManager()
        {
            string strRFilter;
            string query = StringTable.Get(1085764) + EscapeQuotes(GARRERIAMain.UserInfo.EmployeeId) + StringTable.Get(6511);

            DataTable dt = GARRERIAMain.DbMain.LoadDataTable((GARRERIAMain.DbMain.GetSqlStringCommand(query)), StringTable.Get(1085887));

            if (dt.Rows.Count > 0)
            {
                string orgfilter = dt.Rows[0][StringTable.Get(311861)].ToString() + StringTable.Get(11829) + ProjectME;
                DataTable ds = GARRERIAMain.DbMain.LoadDataTable(
                        GARRERIAMain.DbMain.GetSqlStringCommand(StringTable.Get(1085938) + Functions.PopulateString(orgfilter) + StringTable.Get(1086174)), StringTable.Get(3119));

                // Joins the values from every returned row, then splits them apart again so
                // duplicate and empty entries can be dropped before rejoining.
                strRFilter = string.Join
                            (StringTable.Get(11829),
                             ds.AsEnumerable().Select(r => r.Field<string>(StringTable.Get(294351))).ToArray());
                strRFilter = string.Join(StringTable.Get(11829),
                             strRFilter.Split((char)IntConstants.Get(403652)).Distinct().Where(s => !string.IsNullOrEmpty(s)));
                strRFilter = StringTable.Get(1086261) + strRFilter + StringTable.Get(329969);
            }
            else
            {
                strRFilter = StringTable.Get(1086348) + EscapeQuotes(ProjectME) + StringTable.Get(1086435) + EscapeQuotes(GARRERIAMain.UserInfo.EmployeeId) + StringTable.Get(1086506) + EscapeQuotes(GARRERIAMain.UserInfo.EmployeeId) + StringTable.Get(1086607);
            }
            return strRFilter;

        }

        /// <summary>
        /// Doubles each single quote so a value such as O'Neil becomes O''Neil inside SQL text;
        /// null is returned as null.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Wraps each separated item in quotes after removing any quotes it already has and
        /// escaping the rest. An empty list yields one empty quoted item.
        /// </summary>
        private static string QuoteIdList(string list)
        {
            var quote = StringTable.Get(6511);
            var separator = (char)IntConstants.Get(403500);
            return string.Join(separator.ToString(),
                list.Split(separator).Select(c => quote + EscapeQuotes(c.Replace(quote, "")) + quote).ToArray());
        }

        #region IDisposable Members

        /// <summary>
        /// Giải phóng vùng nhớ dành cho dối tượng
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose; the base class always
            // gets the call.
            if (disposing)
            {
                if (_components != null)
                {
                    _components.Dispose();

                }
            }
            base.Dispose(disposing);

        }

        #endregion

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            _components = new System.ComponentModel.Container();
        }
    }
}
