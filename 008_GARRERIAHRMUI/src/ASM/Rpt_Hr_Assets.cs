/*
 * A report form that builds a DataSet for printing employee asset data and answers the report's
 * named parameters. Callers either pass a ready DataSet, or pass a key list string. With a key
 * list, SetDataset loads the main table and six detail tables, putting the list into each SQL
 * text. It then relates each detail table to the main table through PR_KEY. Each non-default
 * constructor must run SetDataset before SetDataSource, because SetDataSource binds whatever _data
 * holds at that moment.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;

using GARRERIA.HRMBusiness.ASM;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.HR;
using Resources;


namespace GARRERIA.HRMUI.ASM
{

    public class Rpt_Hr_Assets : GARRERIA.Base.Forms.TransactionOutput
    {
        //PUP20150123-1000240 su dung bien toan cuc list_pr_key
        private string _list_pr_key;

        //PUP20150123-1000240 su dung dataset main
        private System.Data.DataSet _data;

        private System.ComponentModel.IContainer components;

        public Rpt_Hr_Assets()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Uses the caller's DataSet unchanged. No queries run and no relations are added here.
        /// </summary>
        public Rpt_Hr_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, System.Data.DataSet dataset)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {

            InitializeComponent();
            SetDataset(dataset);
            SetDataSource();
            SetParameter();
        }



        /// <summary>
        /// Loads the report data itself from the key list. The order matters: the key is stored
        /// first because SetDataset(null) reads _list_pr_key.
        /// </summary>
        public Rpt_Hr_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, String list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _list_pr_key = list_pr_key;
            // Gives _data a value before loading. If list_pr_key is null, SetDataset loads
            // nothing, and SetDataSource then binds this empty set instead of null.
            _data = new DataSet();

            InitializeComponent();

            SetDataset(null);

            SetDataSource();
            SetParameter();
        }


        /// <summary>
        /// Fills _data and sets DataTable to the main table named by tablename. A non-null argument
        /// takes priority over _list_pr_key. If both are null, nothing changes.
        /// </summary>
        private void SetDataset(System.Data.DataSet dataset)
        {
            string sql = string.Empty;
            DbCommand dbCommand = null;
            //PUP20150123-1000240 gan data = dataset
            if (dataset != null)
            {
                _data = dataset;
                DataTable = _data.Tables[tablename];
            }
            else
            {
                if (_list_pr_key != null)
                {

                    _data = new DataSet();

                    // Main table query. The key list goes between two fixed strings, and the
                    // result is loaded under tablename so the later relations can find it by that
                    // name.
                    sql = StringTable.Get(2354053) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, tablename);
                    DataTable = _data.Tables[tablename];

                    sql = StringTable.Get(2356381) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, "EMPLOYEE_INFO_VIEW");


                    // ASM_INFO and HR_GROUP_GENERALIZATION share the same prefix and first
                    // segment. Only the middle segment differs, and the key list appears twice in
                    // each of their queries.
                    sql = StringTable.Get(2356994);
                    sql = sql + StringTable.Get(2357456) + _list_pr_key + StringTable.Get(2357700) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, "ASM_INFO");

                    sql = StringTable.Get(2356994);
                    sql = sql + StringTable.Get(2357456) + _list_pr_key + StringTable.Get(2358029) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, "HR_GROUP_GENERALIZATION");

                    sql = StringTable.Get(2358428) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, "HR_REGIME_MANAGE");


                    // Like the two queries above, but with a different middle pair of segments.
                    // The key list again appears twice.
                    sql = StringTable.Get(2356994);
                    sql = sql + StringTable.Get(2358987) + _list_pr_key + StringTable.Get(2359229) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, "HR_TECHNICAL_LEVEL");


                    sql = StringTable.Get(2359600) + _list_pr_key + StringTable.Get(32813);
                    dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    GARRERIAMain.DbMain.LoadDataSet(dbCommand, _data, "HR_ASSETS_HANDLING");





                    // Links each detail table to the main table on PR_KEY so the report can nest
                    // detail rows under their main row. With this DataRelation constructor, Add
                    // also creates a unique constraint on the parent column and a foreign key on
                    // the child. Add therefore throws if the main table has duplicate PR_KEY
                    // values, or if a detail row's PR_KEY has no matching main row.
                    System.Data.DataRelation relation;
                    relation = new DataRelation("rel_EMPLOYEE_INFO_VIEW",
                        _data.Tables[tablename].Columns["PR_KEY"],
                        _data.Tables["EMPLOYEE_INFO_VIEW"].Columns["PR_KEY"]);
                    _data.Relations.Add(relation);

                    relation = new DataRelation("rel_ASM_INFO",
                        _data.Tables[tablename].Columns["PR_KEY"],
                        _data.Tables["ASM_INFO"].Columns["PR_KEY"]);
                    _data.Relations.Add(relation);

                    relation = new DataRelation("rel_HR_GROUP_GENERALIZATION",
                        _data.Tables[tablename].Columns["PR_KEY"],
                        _data.Tables["HR_GROUP_GENERALIZATION"].Columns["PR_KEY"]);
                    _data.Relations.Add(relation);

                    relation = new DataRelation("rel_HR_REGIME_MANAGE",
                        _data.Tables[tablename].Columns["PR_KEY"],
                        _data.Tables["HR_REGIME_MANAGE"].Columns["PR_KEY"]);
                    _data.Relations.Add(relation);

                    relation = new DataRelation("rel_HR_TECHNICAL_LEVEL",
                        _data.Tables[tablename].Columns["PR_KEY"],
                        _data.Tables["HR_TECHNICAL_LEVEL"].Columns["PR_KEY"]);
                    _data.Relations.Add(relation);

                    relation = new DataRelation("rel_HR_ASSETS_HANDLING",
                        _data.Tables[tablename].Columns["PR_KEY"],
                        _data.Tables["HR_ASSETS_HANDLING"].Columns["PR_KEY"]);
                    _data.Relations.Add(relation);


                }
            }

        }



        //gan datasource
        public override void SetDataSource()
        {
            // DataMember names the main table, so the report iterates its rows and reaches the
            // detail tables through the relations.
            DataSource = _data;
            DataMember = tablename;
        }

        /// <summary>
        /// Maps a parameter name to its text. Most names read an entry from GARRERIAMain.SystemVars
        /// and trim it. Two names look up employee data, and one builds today's date. Any name that
        /// no branch matches gets an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == "prkey")
            {
                return GARRERIAMain.SystemVars["prkey"].ToString().Trim();
            }
            else if (paraname == "title")
            {
                return GARRERIAMain.SystemVars["f_title"].ToString().Trim();
            }
            else if (paraname == "message")
            {
                return GARRERIAMain.SystemVars["f_message"].ToString().Trim();
            }
            else if (paraname == StringTable.Get(19206))
            {
                return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            }
            else if (paraname == "f_value")
            {
                return GARRERIAMain.SystemVars["f_value"].ToString().Trim();
            }
            else if (paraname == StringTable.Get(36352))
            {
                return GARRERIAMain.SystemVars[StringTable.Get(36352)].ToString().Trim();
            }
            else if (paraname == StringTable.Get(19275))
            {
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            }
            else if (paraname == "PrintName")
            {
                // Looks up the position the employee in SystemVars["EMPLOYIID"] holds as of
                // today's date.
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYIID"].ToString().Trim(), System.DateTime.Today);
            }
            else if (paraname == "l_employee_name")
            {
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["EMPLOYIID"].ToString().Trim());
            }
            else if (paraname == "l_report_date")
            {
                // Eleven pieces are joined with no separator, so every space is a piece of its
                // own. Labels and values alternate. For day 5 and month 3, the day and month
                // pieces become "05" and "03". The year piece is formatted with a string taken
                // from StringTable.
                string[] parasArr = new string[11];

                parasArr[0] = (GARRERIAMain.MsgManager.Localize("f_day"));
                parasArr[1] = (" ");
                parasArr[2] = (System.DateTime.Today.Day.ToString("00"));
                parasArr[3] = (" ");
                parasArr[4] = (GARRERIAMain.MsgManager.Localize("f_month"));
                parasArr[5] = (" ");
                parasArr[6] = (System.DateTime.Today.Month.ToString("00"));
                parasArr[7] = (" ");
                parasArr[8] = (GARRERIAMain.MsgManager.Localize("f_year"));
                parasArr[9] = (" ");
                parasArr[10] = (System.DateTime.Today.Year.ToString(StringTable.Get(78811)));
                
                return string.Concat(parasArr);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Names the report asks GetParameter for. Two entries come from StringTable keys that no
        /// branch of GetParameter checks directly, so they get an empty string unless their text
        /// equals a name that a branch does match.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arrList = new ArrayList();
            arrList.Add("prkey");
            arrList.Add("title");
            arrList.Add("f_value");
            arrList.Add(StringTable.Get(36352));
            arrList.Add("message");
            arrList.Add(StringTable.Get(19206));
            arrList.Add(StringTable.Get(19275));
            arrList.Add(StringTable.Get(19229));
            arrList.Add("l_report_date");
            arrList.Add(StringTable.Get(19322));
            arrList.Add("l_employee_name");
            arrList.Add("PrintName");
            return arrList;
        }

        /// <summary>
        /// Frees the component container only on an explicit dispose. The base class cleanup always
        /// runs.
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
        /// Only creates the container that Dispose releases. The default constructor does nothing
        /// more, leaving _data null and the data source unset.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
