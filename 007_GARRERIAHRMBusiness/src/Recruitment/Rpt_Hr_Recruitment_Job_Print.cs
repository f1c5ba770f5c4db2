/*
 * Builds a printable recruitment job report by loading job header rows from a select view and two
 * result views into one data set, joined by rec_job_id relations. The header rows are filtered to
 * one job when a key is given, and the result views are filtered to the first job found. Each
 * constructor runs LoadData, then SetDataSource, then SetParameter, so the data set is filled
 * before it is bound. GetParameter fills the names listed by GetPrarameterList with company
 * details and a localized form of today's date.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using GARRERIA.Base;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMBusiness.Recruitment
{
    public partial class Rpt_Hr_Recruitment_Job_Print : TransactionOutput
    {
        /// <summary>
        /// Job key to print; null or empty loads every undeleted job. LoadData replaces it with the
        /// first loaded row's rec_job_id.
        /// </summary>
        private object pr_key;
        private DataSet myds;
        private DbCommand dbCommand;
        /// <summary>
        /// Set only by the second constructor; when true, the header query selects distinct rows.
        /// </summary>
        private bool distinct;
        System.ComponentModel.IContainer components;
        private string mFilter = string.Empty;

        public string mOrganizationFilter = Base.Forms.FormUtil.MakeSelectFilter("organization_id");
		/// <summary>
		/// Set from the first loaded header row; stays empty when no row is found, so the second
		/// result query returns no rows.
		/// </summary>
		public string rec_job_id = string.Empty;
        public Rpt_Hr_Recruitment_Job_Print()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Prints one job: the key limits the header query to that rec_job_id.
        /// </summary>
        public Rpt_Hr_Recruitment_Job_Print(Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, Object pr_key)
            : base(garreriaMain, null, null, "Vw_Hr_Recruitment_Job_Select", filename, numberblank)
        {
            this.pr_key = pr_key;
            myds = new DataSet();
            InitializeComponent();


            LoadData(myData);
            SetDataSource();
            SetParameter();

        }

        /// <summary>
        /// Leaves pr_key null, so LoadData takes the branch that loads all undeleted jobs.
        /// </summary>
        public Rpt_Hr_Recruitment_Job_Print(Base.Systems.GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "Vw_Hr_Recruitment_Job_Select", filename, numberblank)
        {
            this.distinct = distinct;
            myds = new DataSet();
            InitializeComponent();

            LoadData(myData);

            SetDataSource();
            SetParameter();

        }

        string GetDistinct(bool b= false, string dataS="")
        {
            // Example: b = true gives "SELECT distinct * from Vw_Hr_Recruitment_Job_Select as data
            // "; false leaves a double space and selects all rows.
            string distinct = b? "distinct" : string.Empty;
            return String.Concat("SELECT ", distinct, " *  from Vw_Hr_Recruitment_Job_Select as data ");
        }

        public void LoadData(DataTable data)
        {
            string sql = string.Empty;
            DataRow dr = DataTableUtil.EmptyRow;

            if (this.pr_key != null && !string.IsNullOrEmpty(this.pr_key.ToString()))
            {
                // Removes every occurrence of the system key separator so the bare key can be
                // compared with rec_job_id.
                string selectf = this.pr_key.ToString().Replace(SystemVars.KeySeperator, string.Empty);
                sql = String.Concat(" ", GetDistinct(this.distinct, ""), " where isnull(deleted,0) = 0 and rec_job_id = @rec_job_id");

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "@rec_job_id", DbType.String, selectf);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, myds, tablename);

            }
            else
            {
                sql = String.Concat(" ", GetDistinct(this.distinct, ""), " where isnull(deleted,0) = 0");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, myds, tablename);
            }

            // Only the first row's key feeds the result queries, so when several jobs are loaded
            // the child tables hold rows for that one job only.
            if (myds.Tables[tablename].Rows.Count > 0)
            {
                dr = myds.Tables[tablename].Rows[0];
                this.pr_key = dr["rec_job_id"].ToString();
                this.rec_job_id = dr["rec_job_id"].ToString();
            }

            // With no key, "where 1 <> 1" makes the result views return no rows instead of every
            // row.
            var sqlkey = string.IsNullOrEmpty(Convert.ToString(this.pr_key)) ? " where 1 <> 1 " : " where rec_job_id = @rec_job_id ";
            var sqlkey2 = string.IsNullOrEmpty(this.rec_job_id.ToString()) ? " where 1 <> 1 " : " where rec_job_id = @rec_job_id ";

            sql = String.Format("SELECT * from Vw_Hr_Recruitment_Job_Result{0}", sqlkey);
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@rec_job_id", DbType.String, Convert.ToString(pr_key));
            var m = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Vw_Hr_Recruitment_Job_Result");

            // If a table of this name is already in myds, it keeps its rows and the newly loaded
            // table is not added.
            if (!myds.Tables.Contains("Vw_Hr_Recruitment_Job_Result"))
            {
                myds.Tables.Add(m);
            }

            sql = string.Format(@"SELECT * from Vw_Hr_Recruitment_Job_Result2{0}", sqlkey2);
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "@rec_job_id", DbType.String, rec_job_id);
            var m2 = GARRERIAMain.DbMain.LoadDataTable(dbCommand, "Vw_Hr_Recruitment_Job_Result2");

            if (!myds.Tables.Contains("Vw_Hr_Recruitment_Job_Result2"))
            {
                myds.Tables.Add(m2);
            }

            // By default, ADO.NET adds a unique constraint on the parent rec_job_id and a foreign
            // key on each child. Duplicate header keys, or child keys missing from the header,
            // make the Add calls below throw.
            var r2 = new DataRelation("rec_job_id", myds.Tables["Vw_Hr_Recruitment_Job_Select"].Columns["rec_job_id"], myds.Tables["Vw_Hr_Recruitment_Job_Result"].Columns["rec_job_id"]);
            var r3 = new DataRelation("rec_job_id2", myds.Tables["Vw_Hr_Recruitment_Job_Select"].Columns["rec_job_id"], myds.Tables["Vw_Hr_Recruitment_Job_Result2"].Columns["rec_job_id"]);

            // Relation names must be unique within a data set, so calling LoadData a second time
            // on the same myds would fail here.
            myds.Relations.Add(r2);
            myds.Relations.Add(r3);

        }


        public override void SetDataSource()
        {
            // The header table becomes the report's main data member; the result tables are
            // reached through the relations rec_job_id and rec_job_id2.
            this.DataSource = myds;
            this.DataMember = tablename;

        }

        /// <summary>
        /// Parameter names not handled here return an empty string.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == "CompanyName")
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyName").ToString().Trim();
            }
            else if (paraname == "CompanyAddress")
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyAddress").ToString().Trim();
            }
            else if (paraname == "CompanyNumber")
            {
                // The report name CompanyNumber reads the CompanyTel system variable.
                return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyTel").ToString().Trim();
            }
            else if (paraname == "CompanyTax")
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar("CompanyTax").ToString().Trim();
            }
            else if (paraname == "ProvinceName")
            {
                return this.GARRERIAMain.SystemVars.GetSystemVar("ProvinceName").ToString().Trim();
            }
            else if (paraname == "TodayDate")
            {
                // Joins three localized labels with the unpadded day, month and four-digit year,
                // each separated by a space. Example: day 5 of month 3 gives label, 5, label, 3,
                // label, year.
                string[] text =
                    {
                      this.GARRERIAMain.MsgManager.Localize("40297"),
                      " ",
                      DateTime.Today.Day.ToString(),
                      " ",
                      this.GARRERIAMain.MsgManager.Localize("40298"),
                      " ",
                      DateTime.Today.Month.ToString(),
                      " ",
                      this.GARRERIAMain.MsgManager.Localize("40299"),
                      " ",
                      DateTime.Today.Year.ToString()
                    };
                
                return String.Concat(text);
            }
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // These names must match those handled in GetParameter, or the extra names get empty
            // values.
            ArrayList arr = new ArrayList();
            int po = arr.Add("CompanyName");
            int port = arr.Add("CompanyAddress");
            int test = arr.Add("CompanyNumber");
            int test1 = arr.Add("CompanyTax");
            int test2 = arr.Add("ProvinceName");
            int test3 = arr.Add("TodayDate");
            return arr;
        }

        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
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
