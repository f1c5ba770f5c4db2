/*
 * Builds a DevExpress purchase-request printout: a constructor fills a private DataSet with
 * REQUEST_PURCHASE header rows and their REQUEST_PURCHASE_DETAIL lines, then binds it to the
 * report and sets its parameters. Both data constructors run LoadData, SetDataSource and
 * SetParameter in that order, so dsMain must exist before LoadData and be filled before binding.
 * LoadData links the header and detail tables with a DataRelation from PR_KEY to PR_KEY_FK so
 * detail rows can print under each header. Header parameters are served by GetParameter from
 * GARRERIAMain.SystemVars, keyed by the names GetPrarameterList returns.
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
    public class Rpt_Assets_Request_Purchase : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Constructors
        bool distinct = false;
        private System.Data.DataSet dsMain;
        /// <summary>
        /// The parameterless constructor only initialises components; dsMain stays null, so
        /// LoadData and SetDataSource must not be called on an instance built this way.
        /// </summary>
        public Rpt_Assets_Request_Purchase()
            : base()
            
        {
            InitializeComponent();
        }
        /// <summary>
        /// Holds the keys of the requests to print; when empty, LoadData uses its single-key query
        /// and then fills this from the first header row it loaded.
        /// </summary>
        string _List_Pr_KEY = string.Empty;
        string _Branch_Fk = string.Empty;
        public Rpt_Assets_Request_Purchase(GARRERIAMain garreriaMain, string filename, int numberblank,string List_Pr_Key)
            : base(garreriaMain, null, null, "REQUEST_PURCHASE", filename, numberblank)
            
        {
            // Stored before LoadData runs, because LoadData picks its header query from this
            // field.
            _List_Pr_KEY = List_Pr_Key;
            dsMain = new System.Data.DataSet();
            InitializeComponent();

            LoadData();
            SetDataSource();
            SetParameter();
        }
        public Rpt_Assets_Request_Purchase(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, "REQUEST_PURCHASE", filename, numberblank)
            
        {
            // _List_Pr_KEY is left empty here, so LoadData takes the @PrKey branch.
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
            // With a key list, the first SELECT returns no rows (1<>1), so UNION ALL yields just
            // the rows whose PR_KEY is in the list; for example, three keys give at most three
            // headers.
            if (!string.IsNullOrEmpty(_List_Pr_KEY))
            {
                sql = "SELECT "
                          + "* "
                          + "FROM REQUEST_PURCHASE "
                          + "WHERE 1<>1 "
                          + ""
                          + "UNION All "
                          + ""
                          + "SELECT "
                          + "* "
                          + "FROM REQUEST_PURCHASE "
                          + "WHERE PR_KEY IN (" + Functions.PopulateString(_List_Pr_KEY) + ")";
            }
            else
            {
                // Without a key list, the header query filters on the @PrKey parameter name.
                sql = "SELECT * "
                          + "FROM REQUEST_PURCHASE "
                          + "WHERE PR_KEY=@PrKey";
            }

            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, dsMain, tablename);

            // After a single-key load, the first header's PR_KEY becomes the key list, so the
            // detail query covers that header; if no header row came back, the list stays empty.
            if (_List_Pr_KEY == string.Empty)
            {
                DataTable dtTemp = dsMain.Tables[tablename];
                if (dtTemp != null)
                {
                    if (dtTemp.Rows.Count > 0)
                    {
                        _List_Pr_KEY = dtTemp.Rows[0]["PR_KEY"].ToString();
                    }
                }
                sql = "SELECT * "
                        + "FROM REQUEST_PURCHASE_DETAIL "
                        + "WHERE PR_KEY_FK IN (" + Functions.PopulateString(_List_Pr_KEY) + ") "
                        + "ORDER BY PR_KEY, SEQUENCE_NO DESC ";
            }
            else
            {
                // Both branches produce the same detail query, ordered by PR_KEY and then
                // SEQUENCE_NO descending.
                sql = "SELECT * "
                        + "FROM REQUEST_PURCHASE_DETAIL "
                        + "WHERE PR_KEY_FK IN (" + Functions.PopulateString(_List_Pr_KEY) +") "
                        + "ORDER BY PR_KEY, SEQUENCE_NO DESC ";
            }
            cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(cmd, dsMain, "REQUEST_PURCHASE_DETAIL");

            // The header table is looked up by the literal name REQUEST_PURCHASE, while it was
            // filled under tablename, so the two names must match for this relation to find its
            // parent column.
            System.Data.DataRelation relCourseGrid = new System.Data.DataRelation("", dsMain.Tables["REQUEST_PURCHASE"].Columns["PR_KEY"], dsMain.Tables["REQUEST_PURCHASE_DETAIL"].Columns["PR_KEY_FK"]);

            dsMain.Relations.Add(relCourseGrid);
        }
        #endregion
        #region SetDataSource
        public override void SetDataSource()
        {
            // Binds the whole DataSet with tablename as the top-level member, so detail rows are
            // reached through the relation added in LoadData.
            this.DataSource = dsMain;
            this.DataMember = this.tablename;
        }
        #endregion

        #region GetParameter
        protected override string GetParameter(string paraname)
        {
            // A null or unknown name gives an empty string; each known name returns the trimmed
            // SystemVars entry of the same name.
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
        /// Lists the seven names in a fixed order, each one resolvable by GetParameter.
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
        /// Disposes the container created in InitializeComponent before the base report is
        /// disposed.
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
