/*
 * Builds the data for an interview-result report and supplies the report's header parameters. The
 * constructor stores two lists of keys, then calls LoadData, SetDataSource and SetParameter in
 * that order. LoadData fills the shared DataSet `order` with either interview records or candidate
 * records, plus per-row child tables linked by DataRelations. SetDataSource then binds `order` and
 * the inherited `tablename`, and GetParameter answers each name returned by GetPrarameterList.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness;  
using System.Data;
using GARRERIA.Base.Utilities; 
using Resources;

namespace GARRERIA.HRMUI.Recruitment
{
    /// <summary>    
    /// Report
    /// </summary>
    public class Rpt_Result_Interview : TransactionOutput
    {
        #region "Private fields"
        /// <summary>
        /// Key list spliced into the main query; when it is not empty it takes priority and
        /// `_list_candidates_id` is ignored.
        /// </summary>
        private string _list_pr_key;
        /// <summary>
        /// Candidate key list, used only when `_list_pr_key` is empty.
        /// </summary>
        private string _list_candidates_id;
        #endregion "Private fields"
        #region Auto generated code
       
        /// <summary>    
        /// Default constructor
        /// </summary>
        public Rpt_Result_Interview()
        {
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Designer container; created by InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion Auto generated code

        /// <summary>
        /// DataSet handed to the report by SetDataSource; it holds the main table and every child
        /// table LoadData fills.
        /// </summary>
        private DataSet order;

        #region Private Members
        /// <summary>    
        /// LoadData
        /// </summary>
        private void LoadData()
        {
            // LoadData runs at most one of its two branches. When both lists are empty it loads
            // nothing, so `order` stays empty and `tablename` keeps the value passed to the
            // constructor.
            string sql = string.Empty;
            DbCommand cmd = null;
            ///list 
            if (_list_pr_key != string.Empty)
            {
                // Overwrites the inherited `tablename`, so SetDataSource binds the report to this
                // table rather than the one given to the constructor.
                tablename = StringTable.Get(908101);
                // The list text goes directly into the SQL text, followed by two single quotes, so
                // it must already be in the form that query expects.
                sql = string.Concat(StringTable.Get(1046508), _list_pr_key, "''");

                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // The constructor creates `order` before calling LoadData, so that path always
                // takes the else branch.
                if (order == null)
                {
                    order = new DataSet();
                }
                else
                {
                    // Clear removes rows from every table. The relations are removed as well, so
                    // the relations added below can be created again under the same names.
                    order.Clear();
                    order.Relations.Clear();
                }
                GARRERIAMain.DbMain.LoadDataSet(cmd, order, tablename);
                // pr_key must be unique in the main table because it is the parent column of the
                // relation added after the loop.
                order.Tables[tablename].PrimaryKey = new DataColumn[] { order.Tables[tablename].Columns["pr_key"] };
                if (order.Tables[tablename].Rows.Count > 0)
                {
                    // The money setting is read once and reused in every DocRenbevan call below.
                    int intType = Convert.ToInt32(GARRERIAMain.SystemVars["vs_money"]);
                    foreach (DataRow row in order.Tables[tablename].Rows)
                    {
                        // Each main row causes two further queries. Their results are appended to
                        // the shared "Vi" and "tb_candidates_working" tables, so those tables
                        // collect child rows for all parents.
                        object prkey = row["pr_key"];
                        string candidates_id = row["candidates_id"].ToString();
                        sql = string.Concat(StringTable.Get(1053528), GARRERIAMain.BuildParameterName("pr_key"), StringTable.Get(1054206));
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.String, prkey);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, order, "Vi");
                        sql = string.Concat(StringTable.Get(1002769), GARRERIAMain.BuildParameterName("candidates_id"), StringTable.Get(4915));
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "candidates_id", DbType.String, candidates_id);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, order, "tb_candidates_working");
                        //Doc renbevan
                        GARRERIAReadNumberVN GARRERIAReadNumberVN = new GARRERIAReadNumberVN();
                        // Each of the five score columns is converted to text with the main
                        // currency and the setting read above. The text is written into the column
                        // named on the left of the assignment, which the report can print
                        // alongside the numeric value.
                        string valueSomeText = GARRERIAReadNumberVN.DocRenbevan(Convert.ToDecimal(row["test_point"]), GARRERIAMain.MainCurrency, intType);
                        row["TEST_POINT_1"] = valueSomeText;
                        valueSomeText = GARRERIAReadNumberVN.DocRenbevan(Convert.ToDecimal(row["test_point_2"]), GARRERIAMain.MainCurrency, intType);
                        row["TEST_POINT_2"] = valueSomeText;
                        valueSomeText = GARRERIAReadNumberVN.DocRenbevan(Convert.ToDecimal(row["final_point"]), GARRERIAMain.MainCurrency, intType);
                        row["FINAL_POINT_1"] = valueSomeText;                        
                        valueSomeText = GARRERIAReadNumberVN.DocRenbevan(Convert.ToDecimal(row["test_point_3"]), GARRERIAMain.MainCurrency, intType);
                        row["TEST_POINT_3"] = valueSomeText;                       
                        valueSomeText = GARRERIAReadNumberVN.DocRenbevan(Convert.ToDecimal(row["final_point_2"]), GARRERIAMain.MainCurrency, intType);
                        row["FINAL_POINT_2"] = valueSomeText;
                    }
                    
                    // Relations are added only when the main table has rows, because the child
                    // tables exist only after at least one pass of the loop. A relation therefore
                    // links each interview row to its "Vi" rows and each candidate to its working
                    // rows.
                    DataRelation relation = new DataRelation(StringTable.Get(1054597), order.Tables[tablename].Columns["pr_key"]
                                                            , order.Tables["Vi"].Columns["pr_key"]);
                        order.Relations.Add(relation);
                    DataRelation relation1 = new DataRelation(StringTable.Get(1009019), order.Tables[tablename].Columns["candidates_id"]
                                                            ,order.Tables["tb_candidates_working"].Columns["candidates_id"]);
                    order.Relations.Add(relation1);
                }
                    
                
            }
            /// list_pr_key empty
            else 
            {
                // Candidate branch: it has the same structure as the first branch, but it is keyed
                // on candidates_id and does no score-to-text conversion.
                if (_list_candidates_id != string.Empty)
                {
                    tablename = StringTable.Get(146260);
                    sql = string.Concat(StringTable.Get(1054662), _list_candidates_id, "''");

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                    if (order == null)
                    {
                        order = new DataSet();
                    }
                    else
                    {
                        order.Clear();
                        order.Relations.Clear();
                    }

                    GARRERIAMain.DbMain.LoadDataSet(cmd, order, tablename);
                    // Setting candidates_id as the key makes it unique in this table, which both
                    // relations below use as their parent column.
                    order.Tables[tablename].PrimaryKey = new DataColumn[] { order.Tables[tablename].Columns["candidates_id"] };
                    if (order.Tables[tablename].Rows.Count > 0)
                    {
                        foreach (DataRow row in order.Tables[tablename].Rows)
                        {
                            // Two child queries run per candidate, adding personal-cost detail
                            // rows and working rows to shared tables.
                            String candidates_id = row["candidates_id"].ToString();
                            sql = string.Concat(StringTable.Get(1002267), GARRERIAMain.BuildParameterName("candidates_id"), StringTable.Get(4915));

                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                            GARRERIAMain.DbMain.AddInParameter(cmd, "candidates_id", DbType.String, candidates_id);
                            GARRERIAMain.DbMain.LoadDataSet(cmd, order, "tb_candidates_personal_costs_details");
                            sql = string.Concat(StringTable.Get(1002769), GARRERIAMain.BuildParameterName("candidates_id"), StringTable.Get(4915));

                            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                            GARRERIAMain.DbMain.AddInParameter(cmd, "candidates_id", DbType.String, candidates_id);
                            GARRERIAMain.DbMain.LoadDataSet(cmd, order, "tb_candidates_working");
                        }
                        // This relation takes a literal name, whereas the relation after it takes
                        // its name from StringTable.
                        DataRelation relation = new DataRelation("tb_candidates_personal_costs_details", order.Tables[tablename].Columns["candidates_id"]
                                                                , order.Tables["tb_candidates_personal_costs_details"].Columns["candidates_id"]);
                        order.Relations.Add(relation);

                        DataRelation relation1 = new DataRelation(StringTable.Get(1009019), order.Tables[tablename].Columns["candidates_id"]
                                                                , order.Tables["tb_candidates_working"].Columns["candidates_id"]);
                        order.Relations.Add(relation1);
                    }
                }
               
            }
        }
        #endregion
        #region Public Members
        /// <summary>    
        /// SetDataSource
        /// </summary>
        public override void SetDataSource()
        {
            // Both values come from LoadData, so this must run after it, as the constructor does.
            DataSource = order;
            DataMember = tablename;
        }
        /// <summary>
        /// GetParameter
        /// </summary>
        /// <param name="paraname">String</param>
        protected override string GetParameter(string paraname)
        {
            // A null name returns an empty string instead of reaching the Equals calls below.
            if (paraname == null)
            {
                return "";
            }
            // Fill COMPANY_NAME parameter
            if (paraname.Equals("FmlCompanyName",StringComparison.Ordinal))
            { 
                // The company name is stored under the same key as the parameter name itself.
                return GARRERIAMain.SystemVars[paraname].ToString().Trim();
            }
            // Fill COMPANY_ADDRESS parameter
            else if (paraname.Equals("FmlCompanyAddress",StringComparison.Ordinal))
            {
                return GARRERIAMain.SystemVars["vs_companyaddress1"].ToString().Trim();
            }
            // Fill report header parameter
            else if (paraname.Equals("FmlDiary",StringComparison.Ordinal))
            {
                return GARRERIAMain.SystemVars["vs_headerreport"].ToString().Trim();
            }           
            // Fill COMPANY_PHONE parameter
            else if (paraname.Equals("FmlCompanyTel",StringComparison.Ordinal))
            {
                return GARRERIAMain.SystemVars["vs_companytel"].ToString().Trim();
            }
            else if (paraname.Equals(StringTable.Get(19275),StringComparison.Ordinal))
            {
                // The parameter name and the system variable key both come from StringTable.
                return GARRERIAMain.SystemVars[StringTable.Get(19446)].ToString().Trim();
            }
            else if (paraname.Equals(StringTable.Get(82365),StringComparison.Ordinal))
            {
                return GARRERIAMain.SystemVars[paraname].ToString().Trim();
            }
            // Fill print user parameter
            else if (paraname.Equals("FmlPrint",StringComparison.Ordinal))
            {
                // Returns localized text looked up by key. No user name or date is inserted here.
                return GARRERIAMain.ResourceManager.GetLocalizedText("IPrintUserDate", "IPrintUserDate");
            }           
            // Fill print date parameter
            else if (paraname.Equals("FmlDay",StringComparison.Ordinal))
            {
                // Alternates localized labels with today's day, month and year, each number
                // wrapped in double quotes. For example, day 5 appears as "5" after the first
                // label, and month and year follow the same pattern after their labels.
                String[] FmlDay = new String[]{GARRERIAMain.MsgManager.Localize("MSD11042"),"\"",System.DateTime.Today.Day.ToString(),"\"",GARRERIAMain.MsgManager.Localize("MSD11043"),"\"",System.DateTime.Today.Month.ToString(),
                                                  "\"",GARRERIAMain.MsgManager.Localize("MSD11044"),"\"",System.DateTime.Today.Year.ToString()};
                return String.Concat(FmlDay);
            }
            else
            {
                // Any name not matched above, including list entries with no branch of their own,
                // gets an empty string.
                return "";
            }
        }
        /// <summary>
        /// GetPrarameterList
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            // Nine names are listed, and the report is expected to fill each of them through
            // GetParameter.
            ArrayList parameters = new ArrayList();

            // Insert static parameters 
            int i;           
            i = parameters.Add("FmlCompanyName");
            i = parameters.Add("FmlCompanyAddress");
            i = parameters.Add("FmlCompanyTel");
            i = parameters.Add("FmlDiary");
            i = parameters.Add(StringTable.Get(19275));
            i = parameters.Add("FmlPrint");
            i = parameters.Add("FmlDay");
            i = parameters.Add(StringTable.Get(82365));
            i = parameters.Add(StringTable.Get(1056714));
            
            return parameters;
        }
        #endregion Public Members
        /// <summary>
        /// The second base argument is passed as null. `tablename` goes to the base first and may
        /// then be replaced by LoadData.
        /// </summary>
        public Rpt_Result_Interview(GARRERIAMain garreriaMain, DataTable datatable, string tablename, string filename, int numberblank, string list_pr_key, string list_candidates_id)
            : base(garreriaMain, null, datatable, tablename, filename, numberblank)
        {
            this._list_pr_key = list_pr_key;
            this._list_candidates_id = list_candidates_id;
            // The DataSet is created before LoadData, and LoadData depends on `order` existing.
            order = new DataSet();
            
            InitializeComponent();
            // The order matters here: data is loaded, then bound by SetDataSource, and
            // SetParameter runs last.
            LoadData();
            SetDataSource();
            SetParameter();

        }
        protected override void Dispose(bool disposing)
        {
            // Only managed designer components are released, and only when Dispose is called
            // explicitly rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the container; no other designer controls are set up.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
