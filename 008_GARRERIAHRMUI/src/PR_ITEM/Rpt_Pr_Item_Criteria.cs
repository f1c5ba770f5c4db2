/*
 * Supplies a report with its data and header parameters. Construction calls InitData, which only
 * when given a null table builds one SQL text, runs it into three named tables of a shared DataSet
 * and links them by two relations. SetDataSource then binds that DataSet, and SetParameter runs
 * last. The report engine reads parameter names from GetPrarameterList and their values from
 * GetParameter, which reads system variables.
 */
using System;
using System.Linq;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Forms;
using Lookups;

namespace GARRERIA.HRMUI.PR_ITEM
{
    public class Rpt_Pr_Item_Criteria : TransactionOutput
    {
        /// <summary>
        /// Shared by InitData, which fills and relates its tables, and SetDataSource, which binds
        /// it; it is created once per instance and reused on reload.
        /// </summary>
        DataSet _defaultDataSet;
        DataTable defaultTabla;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The filter fields default to empty text and today's date, and only the second
        /// constructor sets them; InitData reads them when it builds its query.
        /// </summary>
        string _pr_organization_id = string.Empty;
        DateTime _start_date = DateTime.Today;
        DateTime _end_date = DateTime.Today;
        string _type_data = string.Empty;
        public Rpt_Pr_Item_Criteria()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Keeps the given table in defaultTabla, but InitData queries nothing for a non-null
        /// table, so the bound DataSet stays empty.
        /// </summary>
        public Rpt_Pr_Item_Criteria(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataTable tbl) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _defaultDataSet = new DataSet();
            defaultTabla = tbl;
            InitializeComponent();
            InitData(tbl);
            SetDataSource();
            SetParameter();

        }

        public Rpt_Pr_Item_Criteria(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_organization_id,
            DateTime Start_Date, DateTime End_Date, string Type_Data) : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            _type_data = Type_Data;
            _start_date = Start_Date;
            _end_date = End_Date;
            _pr_organization_id = pr_organization_id;
            _defaultDataSet = new DataSet();
            InitializeComponent();
            // The filter fields are set above, before InitData reads them while it builds the
            // query.
            InitData(TableHolder.Table);
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and string.Concat later treats it as empty text.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void InitData(DataTable tableTran)
        {
            string sqlCommand = string.Empty;
            System.Data.Common.DbCommand cmd = CommandHolder.PendingCommand;
            string[] arrTables = { tablename,
                         StringTable.Get(346019),
                         StringTable.Get(346050)};

            if (tableTran == null)
            {
                // Text fragments and filter values alternate in this array. The organization id
                // must be non-null here, or Replace throws. The two dates are not placed in the
                // text but bound below under their parameter names.
                string[] paraFTSf08 = { StringTable.Get(346081), EscapeSqlValue(_pr_organization_id.Replace(StringTable.Get(6511), "")), StringTable.Get(346172), EscapeSqlValue(_type_data)
                , StringTable.Get(347366), GARRERIAMain.BuildParameterName(StringTable.Get(93145)), StringTable.Get(347471), GARRERIAMain.BuildParameterName(StringTable.Get(93164))
                , StringTable.Get(347518), EscapeSqlValue(_type_data), StringTable.Get(352884), GARRERIAMain.BuildParameterName(StringTable.Get(93145)), StringTable.Get(347471), GARRERIAMain.BuildParameterName(StringTable.Get(93164))
                , StringTable.Get(352997), EscapeSqlValue(_type_data), StringTable.Get(352884), GARRERIAMain.BuildParameterName(StringTable.Get(93145)), StringTable.Get(347471), GARRERIAMain.BuildParameterName(StringTable.Get(93164))
                , StringTable.Get(358369)};

                sqlCommand = string.Concat(paraFTSf08);

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(93145), DbType.DateTime, _start_date);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(93164), DbType.DateTime, _end_date);

                // Empties any tables left from an earlier load so LoadDataSet does not add rows on
                // top of the old ones.
                for (int i = 0; i < arrTables.Length; i++)
                {
                    if (_defaultDataSet.Tables[arrTables[i]] != null)
                    {
                        _defaultDataSet.Tables[arrTables[i]].Clear();
                    }
                }

                // Relation names must be unique within a DataSet, so adding Position and WA1 again
                // without this clear would throw on a second load.
                _defaultDataSet.Relations.Clear();

                GARRERIAMain.DbMain.LoadDataSet(cmd, _defaultDataSet, arrTables);

                defaultTabla = _defaultDataSet.Tables[tablename];

                // By default a new DataRelation adds a unique constraint on the parent column and
                // a foreign key on the child, so duplicate keys in the main table or child rows
                // without a parent make Add throw.
                DataRelation relation = new System.Data.DataRelation("Position", _defaultDataSet.Tables[tablename].Columns[StringTable.Get(3162)], _defaultDataSet.Tables[StringTable.Get(346019)].Columns[StringTable.Get(3162)]);
                _defaultDataSet.Relations.Add(relation);

                relation = new System.Data.DataRelation("WA1", _defaultDataSet.Tables[tablename].Columns[StringTable.Get(3162)], _defaultDataSet.Tables[StringTable.Get(346050)].Columns[StringTable.Get(3162)]);
                _defaultDataSet.Relations.Add(relation);
            }
        }

        public override void SetDataSource()
        {
            // Binds the whole DataSet and not one table, so the report can reach the child rows
            // through the relations.
            DataSource = _defaultDataSet;
            DataMember = tablename;
        }

        protected override string GetParameter(string paraname)
        {
            if (paraname == null)
            {
                return "";
            }
            // Some names are looked up under a different system variable key than the name itself;
            // any name not listed here, and null, gives an empty string.
            if (paraname == StringTable.Get(19123)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19123)).ToString().Trim();
            if (paraname == StringTable.Get(19148)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19399)).ToString().Trim();
            if (paraname == StringTable.Get(19179)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19414)).ToString().Trim();
            if (paraname == StringTable.Get(19206)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19439)).ToString().Trim();
            if (paraname == StringTable.Get(36343)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36343)).ToString().Trim();
            if (paraname == StringTable.Get(36352)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(36352)).ToString().Trim();
            if (paraname == StringTable.Get(19275)) return GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(19446)).ToString().Trim();
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // Lists the same seven names that GetParameter handles, in a different order; the
            // index that Add returns is not used.
            ArrayList parameterNames = new ArrayList();

            int ret = parameterNames.Add(StringTable.Get(19123));
            ret = parameterNames.Add(StringTable.Get(19148));
            ret = parameterNames.Add(StringTable.Get(36343));
            ret = parameterNames.Add(StringTable.Get(36352));
            ret = parameterNames.Add(StringTable.Get(19179));
            ret = parameterNames.Add(StringTable.Get(19206));
            ret = parameterNames.Add(StringTable.Get(19275));

            return parameterNames;
        }



        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
