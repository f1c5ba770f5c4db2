/*
 * Loads a report DataSet from one of two queries, chosen by a template string, then binds it and
 * supplies named text parameters to the base report output. The constructor stores the template
 * and year, then runs LoadData, SetDataSource and SetParameter in that order. RunReport repeats
 * the same sequence. The ds field is shared: LoadData fills its "rpt" table, and SetDataSource
 * binds it with DataMember set to tablename. GetPrarameterList names the parameters that
 * GetParameter resolves from SystemVars or from today's date.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMUI.PIT
{
    public class Rpt_Pit_Final : TransactionOutput
    {
        private DataSet ds;
        /// <summary>
        /// Passed as the Int16 value of query parameter "c". It stays 0 when the parameterless
        /// constructor is used.
        /// </summary>
        private Int16 namthue = 0;
        private IContainer components = null;
        /// <summary>
        /// Only the exact value "Csc99/2006" selects the _02 query. Any other value, including
        /// empty, selects the default one.
        /// </summary>
        string chualay = string.Empty;
        public Rpt_Pit_Final()
        {
            InitializeComponent();
        }

        public Rpt_Pit_Final(GARRERIAMain garreriaMain, string tablename,string filename, int numberblank, string tempplate, Int16 yeardata)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            chualay = tempplate;
            namthue = yeardata;
            // LoadData must come first, since SetDataSource reads ds, which LoadData creates.
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();

        }

        public override void SetDataSource()
        {
            this.DataSource = ds;
            this.DataMember = this.tablename;
        }

        public override void RunReport()
        {
            this.LoadData();
            this.SetDataSource();
            this.SetParameter();
        }

        public void LoadData()
        {
            // ds is created once and reused, so later RunReport calls load into the same DataSet
            // and table name.
            if (ds == null)
            {
                ds = new DataSet("rpt");
            }
            // Nạp dữ liệu
            string sqlcommand = string.Empty;
            System.Data.Common.DbCommand cmd = null;

            if (chualay == "Csc99/2006")
            {
                // The command text is the query name followed by the name built for parameter "c",
                // which the following AddInParameter call fills.
                sqlcommand = "Rpt_Pit_Final_02" + this.GARRERIAMain.BuildParameterName("c");
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            }
            else
            {
                sqlcommand = "Rpt_Pit_Final" + this.GARRERIAMain.BuildParameterName("c");
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlcommand);
            }
            this.GARRERIAMain.DbMain.AddInParameter(cmd, "c", DbType.Int16, namthue);
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, ds, "rpt");
            DataTable table25 = ds.Tables["rpt"];
            // Keying on employeecode lets rows be found by code. Duplicate employeecode values
            // make this assignment throw.
            table25.PrimaryKey = new DataColumn[] { table25.Columns["employeecode"] };
        }

        protected override string GetParameter(string paraname)
        {
            if (paraname == "pLangCode")
            {
                return this.GARRERIAMain.SystemVars["pLangCode"].ToString().Trim();
            }
            if (paraname == "pLanguage")
            {
                return this.GARRERIAMain.SystemVars["Plang"].ToString().Trim();
            }
            if (paraname == "pGiamDinh")
            {
                return this.GARRERIAMain.SystemVars["PGiamDinh"].ToString().Trim();
            }
            if (paraname == "pCaNhanKhai")
            {
                return this.GARRERIAMain.SystemVars["PCaNhanKhai"].ToString().Trim();
            }
            if (paraname == "pdayMonthYear")
            {
                return this.GARRERIAMain.SystemVars["PDayMonthYear"].ToString().Trim();
            }
            if (paraname == "pdate")
            {
                // This yields the localized labels interleaved with unpadded numbers, such as day
                // 5 rather than 05, separated by single spaces.
                return this.GARRERIAMain.MsgManager.Localize("pdate") + " " + DateTime.Today.Day.ToString() + " " + this.GARRERIAMain.MsgManager.Localize("PMonth") + " " + DateTime.Today.Month.ToString() + " " + this.GARRERIAMain.MsgManager.Localize("PYear") + " " + DateTime.Today.Year.ToString();
            }
            // Unrecognized names return an empty string rather than failing.
            return "";
        }
        
        public override ArrayList GetPrarameterList()
        {
            ArrayList addr = new ArrayList();
            // These names must match the case-sensitive comparisons in GetParameter exactly. For
            // example, "pdayMonthYear" differs in case from its SystemVars key "PDayMonthYear".
            int index26 = addr.Add("pLangCode");
            int index27 = addr.Add("pLanguage");
            int index28 = addr.Add("pGiamDinh");
            int index29 = addr.Add("pCaNhanKhai");
            int index30 = addr.Add("pdayMonthYear");
            int index31 = addr.Add("pdate");
            return addr;
        }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
