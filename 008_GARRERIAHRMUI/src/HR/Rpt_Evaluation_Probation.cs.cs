/*
 * Builds a DevExpress probation-evaluation report that takes its data from two stored procedures
 * and its header values from system variables. The constructors that take a key store it, create
 * an empty DataSet, and then call QueryData, SetDataSource and SetParameter in that order, so the
 * tables are loaded before the report is bound and the inherited SetParameter runs last. QueryData
 * loads the main rows under the report's table name and the category rows into "TMP1", then links
 * the two tables with a DataRelation. GetPrarameterList names the report parameters and
 * GetParameter resolves each name to a string.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using DevExpress.XtraReports.UI;
using GARRERIA.Tools;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMUI.HR
{
    public class Rpt_Evaluation_Probation : GARRERIA.Base.Forms.TransactionOutput
    {
        #region Private Define
            /// <summary>
            /// Evaluation key; when it is null, QueryData loads nothing and the DataSet stays
            /// empty.
            /// </summary>
            private object m_Pr_key = null;
            private DataSet m_DSet = null;
            private IContainer components = null;
        #endregion
        #region Constructors
            private string recipientFilter = string.Empty;
            /// <summary>
            /// Builds only the component container, leaving the DataSet null and loading no data.
            /// </summary>
            public Rpt_Evaluation_Probation()
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
            }
            public Rpt_Evaluation_Probation(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string employee_id)
                : base(garreriaMain, null, null, tablename, filename, numberblank)
            {
                this.m_Pr_key = pr_key;
                this.recipientFilter = employee_id;
                this.m_DSet = new DataSet();
                InitializeComponent();
                this.QueryData();
                this.SetDataSource();
                this.SetParameter();
            }
            public Rpt_Evaluation_Probation(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key)
                : base(garreriaMain, null, null, tablename, filename, numberblank)
            {
                this.m_Pr_key = pr_key;
                this.m_DSet = new DataSet();
                InitializeComponent();
                this.QueryData();
                this.SetDataSource();
                this.SetParameter();
            }

        /// <summary>
        /// Both procedures receive the key as a string. Category rows go into a separate table so
        /// that the relation can pair each main row's "title" with the "PA_Key" of its category
        /// rows.
        /// </summary>
        private void QueryData()
        {
            string tsql = string.Empty;
            DbCommand cmd = null;
            if (this.m_Pr_key != null)
            {
                tsql = "EXEC RQReportEvalProbationData @Pr_Key";
                cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(tsql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd, "@Pr_Key", DbType.String, this.m_Pr_key.ToString());
                // This load creates the table named by tablename, which later steps index
                // directly.
                this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.m_DSet, this.tablename);
                // Load Cautegory
                string sql = "EXEC RQEvalProbationCautegory @Pr_Key";
                var cmd2 = this.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.GARRERIAMain.DbMain.AddInParameter(cmd2, "@Pr_Key", DbType.String, this.m_Pr_key.ToString());
                this.GARRERIAMain.DbMain.LoadDataSet(cmd2, this.m_DSet, "TMP1");
                DataTable dt = this.m_DSet.Tables["TMP1"];
                DataColumn[] kColums1 = new DataColumn[1];
                kColums1[0] = this.m_DSet.Tables[this.tablename].Columns["Pr_Key"];
                dt.PrimaryKey = kColums1;
                //Language
                foreach (DataRow dr in m_DSet.Tables[this.tablename].Rows)
                {
                    // Overwrites the VietNamese column of every main row with MsgManager's
                    // localization of a text built from that row's LevelName.
                    dr["VietNamese"] = GARRERIAMain.MsgManager.Localize(string.Concat(" AND Description = '{0}'", dr["LevelName"].ToString()));
                }
                // By ADO.NET default, this relation also adds a unique constraint on the parent
                // "title" column and a foreign-key constraint on "PA_Key". Relations.Add then
                // throws if titles repeat or if a category row has no matching title.
                DataRelation relation = new DataRelation("ColumeR", this.m_DSet.Tables[this.tablename].Columns["title"], this.m_DSet.Tables["TMP1"].Columns["PA_Key"]);
                this.m_DSet.Relations.Add(relation);
            }
        }
        public override void SetDataSource()
        {
            this.DataSource = this.m_DSet;
            // DataMember selects the main table, so the report's detail band iterates its rows and
            // can reach category rows through the relation.
            this.DataMember = this.tablename;
        }
        protected override string GetParameter(string paraname)
        {
            // Any name that is not matched, including "p_Pr_Key" from the list, falls through and
            // yields an empty string.
            switch (paraname)
            {
                case "p_say": return GARRERIAMain.SystemVars["p_say"].ToString().Trim();
                case "p_Title": return GARRERIAMain.SystemVars[Hr_Systems.Company_Address].ToString().Trim();
                case "p_code": return GARRERIAMain.SystemVars[Hr_Systems.Company_Tel].ToString().Trim();
                case "p_logo": return GARRERIAMain.SystemVars[Hr_Systems.Company_Logo].ToString().Trim();
                case "p_ename":
                    // Name and position refer to the employee whose ID is in the Employee_ID
                    // system variable, with position taken as of today.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars[Hr_Systems.Employee_ID].ToString().Trim());
                case "p_position":
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars[Hr_Systems.Employee_ID].ToString().Trim(), DateTime.Today);
                case "p_cname":
                    return GARRERIAMain.SystemVars[Hr_Systems.CompanyName].ToString().Trim();
                case "p_TuNgay":
                    return GARRERIAMain.SystemVars["p_TuNgay"].ToString().Trim();
                case "p_DenNgay":
                    return GARRERIAMain.SystemVars["p_DenNgay"].ToString().Trim();
                case "p_Ngay":
                    // The array has twelve slots but only eleven are filled. string.Concat treats
                    // the null last slot as empty, giving the localized "DayOf" word, day, "Month"
                    // word, month, "Year" word and year, separated by single spaces.
                    var strs = new string[12];
                    strs[0] = GARRERIAMain.MsgManager.Localize("DayOf");
                    strs[1] = " ";
                    strs[2] = DateTime.Today.Day.ToString();
                    strs[3] = " ";
                    strs[4] = GARRERIAMain.MsgManager.Localize("Month");
                    strs[5] = " ";
                    strs[6] = DateTime.Today.Month.ToString();
                    strs[7] = " ";
                    strs[8] = GARRERIAMain.MsgManager.Localize("Year");
                    strs[9] = " ";
                    strs[10] = DateTime.Today.Year.ToString();
                    return string.Concat(strs);
            }
            return "";
        }
        /// <summary>
        /// Lists every parameter name the report expects. GetParameter must handle each name that
        /// should get a non-empty value.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            ArrayList prarameterList = new ArrayList();
            prarameterList.Add("p_say");
            prarameterList.Add("p_Title");
            prarameterList.Add("p_TuNgay");
            prarameterList.Add("p_DenNgay");
            prarameterList.Add("p_code");
            prarameterList.Add("p_logo");
            prarameterList.Add("p_cname");
            prarameterList.Add("p_Pr_Key");
            prarameterList.Add("p_Ngay");
            prarameterList.Add("p_ename");
            prarameterList.Add("p_position");
            return prarameterList;
        }
        #endregion
        /// <summary>
        /// Disposes the designer container only when disposing explicitly, then defers to the base
        /// report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
