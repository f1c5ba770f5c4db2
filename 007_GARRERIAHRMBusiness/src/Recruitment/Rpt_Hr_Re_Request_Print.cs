/*
 * Builds a printable report of recruitment requests and their related approval rows from the
 * database. The constructors fill a private DataSet through LoadData and only then bind it with
 * SetDataSource and set parameters, so the report reads data that is already loaded. LoadData
 * first reads the request table, filtered by key when one is given. It then takes the first row's
 * key and loads the matching approval table, joining the two with a DataRelation. GetParameter and
 * GetPrarameterList hand the report its named text values, mostly read from system variables.
 */
#region using

using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;

using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
using DevExpress.XtraEditors;
using System.Linq;
using HtmlAgilityPack;

#endregion


namespace GARRERIA.HRMBusiness.Recruitment
{
    public class Rpt_Hr_Re_Request_Print : TransactionOutput
    {
        #region Constructors
        public Rpt_Hr_Re_Request_Print()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prints one request: pr_key must be set before LoadData runs, because LoadData picks its
        /// query from it.
        /// </summary>
        public Rpt_Hr_Re_Request_Print(GARRERIAMain garreriaMain, string filename, int numberblank, Object pr_key) : base(garreriaMain, null, null, Constant.TABLE_HRL_RE_REQUEST, filename, numberblank)
        {
            this.pr_key = pr_key;
            this.rpt_ds = new DataSet();
            InitializeComponent();
            this.LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Leaves pr_key null, so LoadData runs the request query with no key clause.
        /// </summary>
        public Rpt_Hr_Re_Request_Print(GARRERIAMain garreriaMain, string filename, int numberblank, bool distinct) : base(garreriaMain, null, null, Constant.TABLE_HRL_RE_REQUEST, filename, numberblank)
        {
            this.distinct = distinct;
            this.rpt_ds = new DataSet();
            InitializeComponent();
            this.LoadData(null);
            this.SetDataSource();
            this.SetParameter();
        }
        #endregion

        #region Functions
        private string GetFilterOrganization(bool filter = false, string T_HRT_SK = "")
        {
            string whereOrg = filter ? " AND (@PK IN (SELECT OrganizationKey FROM GARRERIA_ORGANIZATION_USERS WHERE UserId =  @UserId))" : string.Empty;
            return String.Concat("SP_HRT_RE_REQUEST_PRINT", whereOrg, T_HRT_SK);
        }

        /// <summary>
        /// Fills rpt_ds in two steps, request rows first and approval rows second, and links them.
        /// The data argument is not read.
        /// </summary>
        public void LoadData(DataTable data)
        {
            string query = string.Empty;
            DataRow dr = null;
            if (this.pr_key != null)
            {
                if (!String.IsNullOrEmpty(this.pr_key.ToString()))
                {
                    // Strips every occurrence of UnicodeUTF8.FT_guid_empty from the key text
                    // before binding it as a Guid.
                    string id = this.pr_key.ToString().Replace(UnicodeUTF8.FT_guid_empty, string.Empty);
                    // Organization filtering is on whenever the glbORGCHART_USER_MODE system
                    // variable converts to a nonzero integer.
                    query = String.Concat(" ", GetFilterOrganization(Convert.ToInt32(GARRERIAMain.SystemVars["glbORGCHART_USER_MODE"]) != 0, ""), "WHERE [T_HRT_RE_REQUEST].[T_HRT_RE_REQUEST_SK] = @PK");
                    DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.AddInParameter(DbCmd, "PK", DbType.Guid, id);
                    GARRERIAMain.DbMain.LoadDataSet(DbCmd, rpt_ds, tablename);
                }
                else
                {
                    // An empty key string falls back to the same unkeyed query as a null key.
                    query = String.Concat(" ", GetFilterOrganization(Convert.ToInt32(GARRERIAMain.SystemVars["glbORGCHART_USER_MODE"]) != 0, ""), String.Empty);
                    DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    GARRERIAMain.DbMain.LoadDataSet(DbCmd, rpt_ds, tablename);
                }
            }
            else
            {
                query = String.Concat(" ", GetFilterOrganization(Convert.ToInt32(GARRERIAMain.SystemVars["glbORGCHART_USER_MODE"]) != 0, ""), String.Empty);
                DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(DbCmd, rpt_ds, tablename);
            }
            // With any rows loaded, pr_key becomes the first row's key as a string, so the
            // approval query below follows that row. With no rows, pr_key keeps its earlier value.
            if (rpt_ds.Tables[tablename].Rows.Count > 0)
            {
                dr = rpt_ds.Tables[tablename].Rows[0];
                pr_key = dr[UnicodeUTF8.co_pk].ToString();
            }
            // An empty key selects status "0,1" and any other key selects the c_na suffix. A null
            // key counts as empty.
            var pr_status = string.IsNullOrEmpty(Convert.ToString(pr_key)) ? "0,1" : UnicodeUTF8.c_na;

            query = String.Concat("SP_HRT_RE_REQUEST_APP", pr_status, String.Empty);
            DbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // An empty key binds as DBNull rather than a Guid.
            GARRERIAMain.DbMain.AddInParameter(DbCmd, "PK", DbType.Guid, string.IsNullOrEmpty(Convert.ToString(pr_key)) ? DBNull.Value : pr_key.ToString());
            DataTable tutable = GARRERIAMain.DbMain.LoadDataTable(DbCmd, Constant.TABLE_HRL_RE_REQUEST_APP_ORG);
            // The approval table is added only when the DataSet lacks a table of that name.
            if (!rpt_ds.Tables.Contains(Constant.TABLE_HRL_RE_REQUEST_APP_ORG))
            {
                rpt_ds.Tables.Add(tutable);
            }
            // Links each request row's co_pk to the approval rows whose FR_HRT_RE_REQUEST value
            // matches it, so the report can nest them per request.
            DataRelation relation = new DataRelation(Constant.TABLE_HRL_RE_REQUEST_APP_OBJ,
            rpt_ds.Tables[Constant.TABLE_HRL_RE_REQUEST].Columns[UnicodeUTF8.co_pk],
            rpt_ds.Tables[Constant.TABLE_HRL_RE_REQUEST_APP_ORG].Columns[UnicodeUTF8.FR_HRT_RE_REQUEST]);
            rpt_ds.Relations.Add(relation);
        }
        #endregion

        #region Override Function
        /// <summary>
        /// Binds the report to the request table of rpt_ds, so it must run after LoadData.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = rpt_ds;
            this.DataMember = tablename;
        }

        /// <summary>
        /// Names are matched exactly and are case-sensitive. Any unknown name returns an empty
        /// string.
        /// </summary>
        protected override String GetParameter(String paraname)
        {
            if (paraname.Equals("RE_NO"))
            {
                return GARRERIAMain.SystemVars["RE_NO"].ToString().Trim();
            }
            else if (paraname.Equals("RE_NO1"))
            {
                return GARRERIAMain.SystemVars["RE_NO1"].ToString().Trim();
            }
            else if (paraname.Equals("2Y"))
            {
                return GARRERIAMain.SystemVars["2Y"].ToString().Trim();
            }
            else if (paraname.Equals("2Y2"))
            {
                return GARRERIAMain.SystemVars["2Y2"].ToString().Trim();
            }
            else if (paraname.Equals("2Y1"))
            {
                return GARRERIAMain.SystemVars["2Y1"].ToString().Trim();
            }
            else if (paraname.Equals("R2Y1"))
            {
                // Joins localized texts 963, 964 and 965 with today's day, month and year, which
                // have no leading zeros, so the 5th of March gives 5 and 3.
                return String.Concat(GARRERIAMain.MsgManager.Localize("963"), " ", DateTime.Today.Day.ToString(), " ", GARRERIAMain.MsgManager.Localize("964"), " ", DateTime.Today.Month.ToString(), " ", GARRERIAMain.MsgManager.Localize("965"), " ", DateTime.Today.Year.ToString());
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Lists the same six names that GetParameter answers, in the same order.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList palist = new ArrayList();
            int i;
            i = palist.Add("RE_NO");
            i = palist.Add("RE_NO1");
            i = palist.Add("2Y");
            i = palist.Add("2Y2");
            i = palist.Add("2Y1");
            i = palist.Add("R2Y1");
            return palist;
        }
        #endregion
        #region Dispose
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
        #endregion
        /// <summary>
        /// Starts as the constructor argument, and LoadData may replace it with a key string.
        /// </summary>
        private object pr_key;
        private DataSet rpt_ds;
        private DbCommand DbCmd;
        private bool distinct;
        public string mOrganizationFilter = "T_HRT_RE_ORG_POS";

        private string mfileXML = string.Empty;

        #region Windows From Designer generated code

        private IContainer components;

        private void InitializeComponent()
        {
            this.components = new Container();
        }
        #endregion
    }
}
