/*
 * Builds a DevExpress ticket-plan printout from an ASSETS_TICKET_PLAN header and its
 * ASSETS_TICKET_PLAN_GRID rows, loaded into a private DataSet. Each data constructor runs
 * LoadData, SetDataSource and SetParameter in that order. LoadData reads the header first, because
 * the header's SEASON_FK decides whether grid rows are sorted and its PR_KEY decides which grid
 * rows are read. The two tables are joined by a DataRelation for nested printing, and header
 * parameters come from GARRERIAMain.SystemVars through GetParameter.
 */
using System;
using System.Data;
using System.Collections;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMBusiness.ASSETS_MANAGER
{
    public class Rpt_Assets_Ticket_Plan : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Constructors
        bool distinct = false;
        private System.Data.DataSet dsMain;
        public Rpt_Assets_Ticket_Plan()
            : base()
            
        {
            InitializeComponent();
        }
        string _List_Pr_KEY = string.Empty;
        string _Branch_Fk = string.Empty;
        /// <summary>
        /// Stores the key before LoadData runs, since LoadData substitutes it into both queries.
        /// </summary>
        public Rpt_Assets_Ticket_Plan(GARRERIAMain garreriaMain, string filename, int numberblank,string List_Pr_Key)
            : base(garreriaMain, null, null, "ASSETS_TICKET_PLAN", filename, numberblank)
            
        {
            _List_Pr_KEY = List_Pr_Key;
            dsMain = new System.Data.DataSet();
            InitializeComponent();

            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Assets_Ticket_Plan(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "ASSETS_TICKET_PLAN", filename, numberblank)
            
        {
            dsMain = new System.Data.DataSet();
            this.distinct = distinct;
            InitializeComponent();

            LoadData();
            SetDataSource();
            SetParameter();
        }
        #endregion
        #region LoadData
        public void LoadData()
        {
            string sql = string.Empty;
            // With distinct set, the header query takes every plan except @PrKey; otherwise it
            // takes the plan with that key created by @UserName.
            if (distinct)
                sql = "SELECT "
                          + "* "
                          + "FROM ASSETS_TICKET_PLAN "
                          + "WHERE PR_KEY<>@PrKey";
            else
            {
                sql = "SELECT "
                          + "* "
                          + "FROM ASSETS_TICKET_PLAN "
                          + "WHERE PR_KEY=@PrKey AND CREATE_BY=@UserName";
                // A non-empty key is written into the SQL text in place of @PrKey, while @UserName
                // remains a parameter name in the text.
                if (_List_Pr_KEY != string.Empty)
                {
                    sql = sql.Replace("@PrKey", Functions.PopulateString(_List_Pr_KEY));
                }
            }
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, dsMain, tablename);
            // At least one header row is required, since Rows[0] is read without a row-count
            // check.
            string BasicTemp = dsMain.Tables["ASSETS_TICKET_PLAN"].Rows[0]["SEASON_FK"].ToString();

            // When a key was supplied, it is replaced by the PR_KEY of the first header row
            // actually loaded, and the grid query uses that value.
            if (!string.IsNullOrEmpty(_List_Pr_KEY.ToString()))
            {
                _List_Pr_KEY = dsMain.Tables["ASSETS_TICKET_PLAN"].Rows[0]["PR_KEY"].ToString();
            }

            // When Functions.IsEqual matches SEASON_FK to this fixed key, grid rows are ordered by
            // COURSE_ID, LEARNING_METHOD_ID and then SEQUENCE_NO; for any other season, the query
            // sets no order.
            if (Functions.IsEqual(BasicTemp, "SE01732878215"))
            {
                sql = "SELECT * "
                          + "FROM ASSETS_TICKET_PLAN_GRID "
                          + "WHERE PR_KEY_FK=@PrKey "
                          + "ORDER BY COURSE_ID, LEARNING_METHOD_ID, SEQUENCE_NO";
            }
            else
            {
                sql = "SELECT * "
                          + "FROM ASSETS_TICKET_PLAN_GRID "
                          + "WHERE PR_KEY_FK=@PrKey ";
            }

            // The key is substituted into the grid query the same way as for the header; with no
            // key, @PrKey stays in the text.
            if (!string.IsNullOrEmpty(_List_Pr_KEY.ToString()))
            {
                sql = sql.Replace("@PrKey", Functions.PopulateString(_List_Pr_KEY));
            }

            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, dsMain, "ASSETS_TICKET_PLAN_GRID");

            // Links the header's PR_KEY to the grid's PR_KEY_FK so each plan's grid rows print
            // beneath it.
            System.Data.DataRelation relCourseGrid = new System.Data.DataRelation("", dsMain.Tables["ASSETS_TICKET_PLAN"].Columns["PR_KEY"], dsMain.Tables["ASSETS_TICKET_PLAN_GRID"].Columns["PR_KEY_FK"]);

            dsMain.Relations.Add(relCourseGrid);
        }
        #endregion
        #region SetDataSource
        public override void SetDataSource()
        {
            // The whole DataSet is bound, with tablename as the report's top-level member.
            this.DataSource = dsMain;
            this.DataMember = this.tablename;
        }
        #endregion

        #region GetParameter
        /// <summary>
        /// Returns the trimmed SystemVars value for any of the seven listed names, and an empty
        /// string for null or any other name.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            if (paraname == null) return "";
            if (paraname.Equals("COMPANY_NAME")) return GARRERIAMain.SystemVars["COMPANY_NAME"].ToString().Trim();
            else if (paraname.Equals("USER_FULLNAME")) return GARRERIAMain.SystemVars["USER_FULLNAME"].ToString().Trim();
            else if (paraname.Equals("TODAY")) return GARRERIAMain.SystemVars["TODAY"].ToString().Trim();
            else if (paraname.Equals("DEPARTMENT_NAME")) return GARRERIAMain.SystemVars["DEPARTMENT_NAME"].ToString().Trim();
            else if (paraname.Equals("DIVITION_NAME")) return GARRERIAMain.SystemVars["DIVITION_NAME"].ToString().Trim();
            else if (paraname.Equals("POSITION_NAME")) return GARRERIAMain.SystemVars["POSITION_NAME"].ToString().Trim();
            else if (paraname.Equals("BRANCH_NAME")) return GARRERIAMain.SystemVars["BRANCH_NAME"].ToString().Trim();
            return "";
        }
        #endregion
        #region GetPrarameterList
        /// <summary>
        /// Names come back in this fixed order, one for each value GetParameter can resolve.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList parameterNames = new ArrayList();
            int ikey = parameterNames.Add("COMPANY_NAME");
            int i = parameterNames.Add("TODAY");
            int a = parameterNames.Add("USER_FULLNAME");
            int s = parameterNames.Add("DEPARTMENT_NAME");
            int d = parameterNames.Add("DIVITION_NAME");
            int f = parameterNames.Add("POSITION_NAME");
            int g = parameterNames.Add("BRANCH_NAME");

            return parameterNames;
        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the container from InitializeComponent, then the base report.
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
           
            
        }

        #endregion
    }
}
