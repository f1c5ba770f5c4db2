/*
 * Fills a report from database rows loaded into a DataSet, binds the report to the table named by
 * tablename, and answers the report's named parameters. The loading constructors and RunReport
 * both call LoadData, SetDataSource and SetParameter in that order, because binding and parameter
 * values read the table the load fills. The distinct flag selects an unfiltered query; otherwise
 * the query is filtered by the _pr_key value. GetParameter draws on system variables, localized
 * text, today's date, the first loaded row and the first row of a second DataSet table, and
 * GetPrarameterList names the same twelve parameters.
 */
using System;
using System.Data;
using System.Data.Common; 
using System.ComponentModel;
using System.Collections;

using GARRERIA.Tools;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems; 
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Assets_Inventory_Rq : GARRERIA.Base.Forms.TransactionOutput
    {
        /// <summary>
        /// When true, LoadData runs the query that takes no parameter. When false, it runs the
        /// query bound to _pr_key.
        /// </summary>
        private bool distinct = false;
        public Base.Forms.TransactionOutput rpt_subreport;
        private IContainer components = null;
        private DataSet __dataset = new DataSet();
        /// <summary>
        /// Filter value for the parameterized query. It stays empty unless the _pr_key constructor
        /// sets it, so a non-distinct load started from any other constructor binds an empty
        /// string.
        /// </summary>
        private string _pr_key = string.Empty;

        public Rpt_Hr_Assets_Inventory_Rq()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor loads nothing itself. RunReport does the load, binding and parameter
        /// steps later.
        /// </summary>
        public Rpt_Hr_Assets_Inventory_Rq(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank) : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
        }

        /// <summary>
        /// distinct keeps its default of false, so the LoadData call here always takes the keyed
        /// branch with the given _pr_key.
        /// </summary>
        public Rpt_Hr_Assets_Inventory_Rq(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string _pr_key)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            InitializeComponent();
            this._pr_key = _pr_key;
            LoadData();
            SetDataSource();
            SetParameter();
        }


        /// <summary>
        /// The distinct flag is stored before LoadData runs, because LoadData reads it to choose
        /// its query.
        /// </summary>
        public Rpt_Hr_Assets_Inventory_Rq(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, Boolean distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        { this.distinct = distinct; 
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// Reloads and rebinds in the same order as the loading constructors: the data first, then
        /// the binding that uses it, then the parameters.
        /// </summary>
        public override void RunReport()
        {
            LoadData();
            SetDataSource();
            SetParameter();
        }

        /// <summary>
        /// The report binds to the whole DataSet and selects the loaded table by name, so this has
        /// to run after LoadData has filled that table.
        /// </summary>
        public override void SetDataSource()
        {
            DataSource = DataSet;
            DataMember = this.tablename;
        }

        public void LoadData()
        {
            // Creates a DataSet only when none exists, so repeated loads reuse the same set and
            // table name.
            if (DataSet == null)
                DataSet = new DataSet();
            string sqlCommand = string.Empty;
            DbCommand dbCommand = null; 
            // In both branches the result is loaded under tablename, and DataTable is then pointed
            // at that table for GetParameter to read.
            if (distinct) { 
                sqlCommand = StringTable.Get(2372187);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.tablename);
                DataTable = DataSet.Tables[tablename];
            }
            else {
                // The parameter name is appended to the query text through BuildParameterName. The
                // same string table entry names the parameter added below, so the placeholder and
                // the bound value match.
                sqlCommand = StringTable.Get(2372451) + GARRERIAMain.BuildParameterName(StringTable.Get(4761));

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommand);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, StringTable.Get(4761), DbType.String, _pr_key);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, DataSet, this.tablename);
                DataTable = DataSet.Tables[tablename];
            }
        }
        

        /// <summary>
        /// Matches paraname against each known name in turn and returns the first match's value. A
        /// null or unknown name returns an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            
            string dtl_pr_key = GARRERIAMain.SystemVars[StringTable.Get(19098)].ToString();
            DataRow paramDataRow = null;
            // paramDataRow stays null when this second table has no rows, and the four image
            // branches then return an empty string.
            if (DataSet.Tables[StringTable.Get(19059)].Rows.Count > 0)
                paramDataRow = DataSet.Tables[StringTable.Get(19059)].Rows[0];
            if (paraname == null)
                return "";
            if (paraname == StringTable.Get(19123))
                return GARRERIAMain.SystemVars[StringTable.Get(19123)].ToString().Trim();
            if (paraname == StringTable.Get(19148))
                return GARRERIAMain.SystemVars[StringTable.Get(19399)].ToString().Trim();
            if (paraname == StringTable.Get(19179))
                return GARRERIAMain.SystemVars[StringTable.Get(19414)].ToString().Trim();
            if (paraname == StringTable.Get(19206))
                return GARRERIAMain.SystemVars[StringTable.Get(19439)].ToString().Trim();
            if (paraname == StringTable.Get(19275))
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            if (paraname == StringTable.Get(19229))
                return GARRERIAMain.ResourceManager.GetLocalizedText(StringTable.Get(19477), StringTable.Get(19477));
            // Joins three localized labels with today's day, month and year, putting the same
            // separator entry between every pair of parts. Numbers are not zero-padded, so the
            // fifth day appears as 5, not 05.
            if (paraname == StringTable.Get(19252))
            {
                string[] dateFormat = new string[11];
                dateFormat[0] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19532));
                dateFormat[1] = StringTable.Get(4915);
                dateFormat[2] = System.DateTime.Today.Day.ToString();
                dateFormat[3] = StringTable.Get(4915);
                dateFormat[4] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19547));
                dateFormat[5] = StringTable.Get(4915);
                dateFormat[6] = System.DateTime.Today.Month.ToString();
                dateFormat[7] = StringTable.Get(4915);
                dateFormat[8] = GARRERIAMain.MsgManager.Localize(StringTable.Get(19566));
                dateFormat[9] = StringTable.Get(4915);
                dateFormat[10] = System.DateTime.Today.Year.ToString();
                return string.Concat(dateFormat);
            }
            if (paraname == StringTable.Get(19322))
            {
                string[] dev_date = new string[5];
                // Reads the date column of the first loaded row, so this branch needs at least one
                // row. DateTime.Parse reads the text using the current culture.
                dev_date[0] = DateTime.Parse(DataTable.Rows[0][StringTable.Get(1271)].ToString()).Day.ToString();
                dev_date[1] = StringTable.Get(19583);
                dev_date[2] = DateTime.Parse(DataTable.Rows[0][StringTable.Get(1271)].ToString()).Month.ToString();
                dev_date[3] = StringTable.Get(19598);
                dev_date[4] = DateTime.Parse(DataTable.Rows[0][StringTable.Get(1271)].ToString()).Year.ToString();
                return string.Concat(dev_date);
            }
            // The four image branches build the same middle part: a system variable, a separator,
            // and the key column of the first row of the parameter table. They share one prefix
            // and differ only in the suffix entry added at the end.
            if (paraname == StringTable.Get(19364))
            {
                if (paramDataRow != null)
                {
                    string _pictures = string.Concat(dtl_pr_key, StringTable.Get(19609), paramDataRow[StringTable.Get(4761)].ToString());
                    return string.Concat(StringTable.Get(19660), _pictures, StringTable.Get(19679));
                }
                return "";
            }
            if (paraname == StringTable.Get(19381))
            {
                if (paramDataRow != null)
                {
                    string _logo = string.Concat(dtl_pr_key, StringTable.Get(19609), paramDataRow[StringTable.Get(4761)].ToString());
                    return string.Concat(StringTable.Get(19660), _logo, StringTable.Get(19708));
                }
                return "";
            }
            if (paraname == StringTable.Get(19343))
            {
                if (paramDataRow != null)
                {
                    string _pictures = string.Concat(dtl_pr_key, StringTable.Get(19609), paramDataRow[StringTable.Get(4761)].ToString());
                    return string.Concat(StringTable.Get(19660), _pictures, StringTable.Get(19739));
                }
                return "";
            }
            if (paraname == StringTable.Get(19392))
            {
                if (paramDataRow != null)
                {
                    string _pictures = string.Concat(dtl_pr_key, StringTable.Get(19609), paramDataRow[StringTable.Get(4761)].ToString());
                    return string.Concat(StringTable.Get(19660), _pictures, StringTable.Get(19772));
                }
                return "";
            }
            return "";
        }

        /// <summary>
        /// Lists the twelve names in the same order GetParameter tests them. Each name here has a
        /// branch there, so a name added to one method needs a match in the other.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList arRes = new ArrayList();
            arRes.Add(StringTable.Get(19123));
            arRes.Add(StringTable.Get(19148));
            arRes.Add(StringTable.Get(19179));
            arRes.Add(StringTable.Get(19206));
            arRes.Add(StringTable.Get(19275));
            arRes.Add(StringTable.Get(19229));
            arRes.Add(StringTable.Get(19252));
            arRes.Add(StringTable.Get(19322));
            arRes.Add(StringTable.Get(19364));
            arRes.Add(StringTable.Get(19381));
            arRes.Add(StringTable.Get(19343));
            arRes.Add(StringTable.Get(19392));
            return arRes;

        }
        /// <summary>
        /// Disposes the container made by InitializeComponent before letting the base class release
        /// its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
