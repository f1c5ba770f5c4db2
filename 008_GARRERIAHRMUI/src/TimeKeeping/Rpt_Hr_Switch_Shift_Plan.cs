/*
 * Builds a report data set from SQL text kept in the string table, binds the report to it, and
 * answers named report parameters. Each constructor stores its filter (a record key or a distinct
 * flag) and then calls LoadData, SetDataSource and SetParameter in that order, because binding
 * needs the tables that LoadData creates. LoadData loads master rows under tablename. It then uses
 * the key of the first master row to load detail rows and links the two tables with a
 * DataRelation. GetParameter and GetPrarameterList supply named values taken from system variables
 * and from today's date.
 */
namespace GARRERIA.HRMUI.TimeKeeping
{
    using System;
    using System.Data.Common;
    using System.Data;
    using System.ComponentModel;
    using GARRERIA.Base.Systems;

    public class Rpt_Hr_Switch_Shift_Plan : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// Record key held as text. An empty value means the master query gets no key clause. Only
        /// the pr_key constructor sets it, and any value it sets must parse as a Guid.
        /// </summary>
        private string mPR_KEY = string.Empty;
        /// <summary>
        /// When true, LoadData puts an extra string-table fragment between the two base SQL parts.
        /// Only the distinct constructor sets it.
        /// </summary>
        private bool _Distinct = false;

        private System.ComponentModel.IContainer components;

        public Rpt_Hr_Switch_Shift_Plan() : base ()
        {
            InitializeComponent();
        }

        /// <summary>
        /// mPR_KEY is assigned before LoadData runs, because LoadData reads it to decide whether to
        /// add the key clause and its parameter.
        /// </summary>
        public Rpt_Hr_Switch_Shift_Plan(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            mPR_KEY = pr_key;

            // Initliaze
            LoadData();

            // Set Data to Data Source
            SetDataSource();

            // Set Parameter
            SetParameter();
        }

        /// <summary>
        /// Leaves mPR_KEY empty, so the master query has no key clause; this constructor only
        /// switches the extra fragment on or off.
        /// </summary>
        public Rpt_Hr_Switch_Shift_Plan(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            _Distinct = distinct;

            // Initliaze
            LoadData();

            // Set Data to Data Source
            SetDataSource();

            // Set Parameter
            SetParameter();
        }

        #region Load Data

        /// <summary>
        /// Replaces DataSet with a new instance on each call, so tables and relations from an
        /// earlier call are dropped rather than merged.
        /// </summary>
        public void LoadData()
        {
            DataSet = new DataSet();
            string str = string.Empty;
            DbCommand cmd = null;
            str = Resources.StringTable.Get(812263);
            string distinctOption;
            if (_Distinct)
            {
                distinctOption = Resources.StringTable.Get(812278);
            }
            else
            {
                distinctOption = "";
            }
            // The query text is head + optional fragment + tail. With _Distinct false the middle
            // is empty, so the head and tail join directly.
            str = string.Concat(str, distinctOption, Resources.StringTable.Get(812293));

            if (mPR_KEY != string.Empty)
            {
                // The key clause goes after the tail. Its parameter is bound only under the same
                // condition, which keeps the SQL text and the parameter list in step.
                str = str + Resources.StringTable.Get(814699);
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            if (mPR_KEY != string.Empty)
            {
                // Guid.Parse throws FormatException if mPR_KEY is not a GUID string, so a badly
                // formed key fails here before any query runs.
                GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(4761), DbType.Guid, Guid.Parse(mPR_KEY));
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, tablename);

            // Only the first master row is used. Rows[0] throws IndexOutOfRangeException on an
            // empty result, so the master query must return at least one row.
            DataRow dr = DataSet.Tables[tablename].Rows[0];

            str = Resources.StringTable.Get(814784);

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);
            // The detail query is keyed by the first row's key column, read back through ToString
            // and parsed as a Guid. Detail rows therefore belong to one master record even when
            // the master query returned several.
            GARRERIAMain.DbMain.AddInParameter(cmd, Resources.StringTable.Get(5781), DbType.Guid, Guid.Parse(dr[Resources.StringTable.Get(4761)].ToString()));
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, Resources.StringTable.Get(138050));


            // Links the parent table's key column to the matching column of the detail table. The
            // relation is created with constraints, so adding it requires unique parent keys and
            // every detail key to exist among them.
            DataRelation rel = new DataRelation(Resources.StringTable.Get(819764),
                DataSet.Tables[Resources.StringTable.Get(138009)].Columns[Resources.StringTable.Get(4761)],
                DataSet.Tables[Resources.StringTable.Get(138050)].Columns[Resources.StringTable.Get(5781)]);

            DataSet.Relations.Add(rel);
        }

        #endregion
        #region Set Data to Data Source

        /// <summary>
        /// Binds to the whole DataSet with tablename as the member, so detail rows can be reached
        /// through the relation added in LoadData.
        /// </summary>
        public override void SetDataSource()
        {
            //Data Source
            this.DataSource = DataSet;
            this.DataMember = tablename;
        }

        #endregion

        #region Get Parameter

        /// <summary>
        /// Compares the requested name with string-table entries in order. Several branches read a
        /// SystemVars key that differs from the requested name, and each value found is converted
        /// with ToString and trimmed.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == Resources.StringTable.Get(19123))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(19123)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(19148))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(19399)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(36343))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(36343)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(36352))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(36352)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(19179))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(19414)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(19275))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(19446)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(19206))
            {
                return GARRERIAMain.SystemVars[Resources.StringTable.Get(19439)].ToString().Trim();
            }
            else if (paraname == Resources.StringTable.Get(19252))
            {
                string[] vals;
                // Builds a caption of label, separator, day, separator, label, separator, month,
                // and so on up to the year. The numbers are not padded, so day 5 gives "5", not
                // "05".
                vals = new string[] {
                    GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19532)),
                    Resources.StringTable.Get(4915),
                    DateTime.Today.Day.ToString(),
                    Resources.StringTable.Get(4915),
                    GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19547)),
                    Resources.StringTable.Get(4915),
                    DateTime.Today.Month.ToString(),
                    Resources.StringTable.Get(4915),
                    GARRERIAMain.MsgManager.Localize(Resources.StringTable.Get(19566)),
                    Resources.StringTable.Get(4915),
                    DateTime.Today.Year.ToString()};

                return string.Concat(vals);
            }
            // Any name without a branch falls through to an empty string, including one of the
            // names that GetPrarameterList returns.
            return "";
        }

        #endregion

        #region Get Parameter List

        /// <summary>
        /// The order of this list does not affect GetParameter, which matches each name by its
        /// value.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList arr = new System.Collections.ArrayList();
            arr.Add(Resources.StringTable.Get(19123));
            arr.Add(Resources.StringTable.Get(19148));
            arr.Add(Resources.StringTable.Get(36343));
            arr.Add(Resources.StringTable.Get(36352));
            arr.Add(Resources.StringTable.Get(19179));
            arr.Add(Resources.StringTable.Get(19206));
            arr.Add(Resources.StringTable.Get(19275));
            arr.Add(Resources.StringTable.Get(19229));
            arr.Add(Resources.StringTable.Get(19252));
            return arr;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. It is disposed before the base call so
            // that items held by the container are released ahead of the base form's own cleanup.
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
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
