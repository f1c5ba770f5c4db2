/*
 * Builds a DevExpress report whose rows come from a database query and whose named parameters are
 * filled from system settings and localized text. The two data constructors each create the
 * DataSet, run InitializeComponent, then call LoadData, SetDataSource and SetParameter in that
 * order, so rows are loaded before they are bound. LoadData chooses between a keyed query and a
 * default query based on declaration, pr_key and the distinct flag. GetPrarameterList supplies the
 * parameter names, and GetParameter returns a value for each name it recognizes.
 */
#region using
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
#region system
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Data.Common;
using System;

using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
#endregion

#region central
#endregion

#region host
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness;
#endregion

using GARRERIA.Base.Forms;

#endregion


namespace GARRERIA.HRMUI.CDM
{
    public class Rpt_Supervion_Seal : TransactionOutput
    {
        #region private
        private DataSet dataSetSource;
        /// <summary>
        /// Only the five-argument constructor sets this; when true and no keyed query ran, LoadData
        /// runs the default query.
        /// </summary>
        private bool isDistinctDataSet = false;
        private IContainer components = null;
        /// <summary>
        /// An empty string here and in pr_key means no key was supplied; LoadData compares both
        /// against string.Empty.
        /// </summary>
        private string declaration = string.Empty;
        private string pr_key = string.Empty;
        #endregion

        /// <summary>
        /// This constructor leaves dataSetSource null and loads no data or parameters.
        /// </summary>
        public Rpt_Supervion_Seal()
        {
            InitializeComponent();

        }

        /// <summary>
        /// pr_key must be GUID text, because LoadData passes it to Guid.Parse.
        /// </summary>
        public Rpt_Supervion_Seal(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key, string declaration)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.declaration = declaration;
            this.pr_key = pr_key;
            this.dataSetSource = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public Rpt_Supervion_Seal(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, bool distinct)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            isDistinctDataSet = distinct;
            this.dataSetSource = new DataSet();
            InitializeComponent();
            LoadData();
            SetDataSource();
            SetParameter();
        }

        public void LoadData()
        {
            //Tải dữ liệu
            string query = string.Empty;
            DbCommand sql = null;
            // The keyed query runs only when declaration and pr_key are both non-empty; if either
            // is empty, control falls through to the distinct-flag check.
            if (declaration != string.Empty)
            {
                if (pr_key != string.Empty)
                {
                    query = "cdm_rpt_seal";
                    sql = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                    // Guid.Parse throws a FormatException if pr_key is not a well-formed GUID, so
                    // construction fails before any data is bound.
                    GARRERIAMain.DbMain.AddInParameter(sql, "pr_key", DbType.Guid, Guid.Parse(pr_key));
                    GARRERIAMain.DbMain.LoadDataSet(sql, dataSetSource, "Table");
                    // Returning here keeps the default query from also loading rows into the same
                    // "Table".
                    return;
                }
            }

            // If neither branch runs, dataSetSource stays empty and the report binds to a DataSet
            // with no tables.
            if (isDistinctDataSet)
            {

                query = "cdm_rpt_seal_default";
                sql = GARRERIAMain.DbMain.GetSqlStringCommand(query);
                GARRERIAMain.DbMain.LoadDataSet(sql, dataSetSource, "Table");
            }
        }

        public override void SetDataSource()
        {
            this.DataSource = this.dataSetSource;
            // The member is the tablename passed to the base constructor, while both queries fill
            // a table named "Table".
            this.DataMember = this.tablename;
        }

        protected override string GetParameter(string paraname)
        {
            // Any name without a case, including regent_position and regent_name from the
            // parameter list, gets an empty string.
            switch (paraname)
            {
                case "comp_name":
                    return GARRERIAMain.SystemVars["comp_name"].ToString().Trim();
                case "comp_manager":
                    return GARRERIAMain.SystemVars["sys_setting_dsc"].ToString().Trim();
                case "comp_code":
                    return GARRERIAMain.SystemVars["comp_code"].ToString().Trim();
                case "sosohuu":
                    return GARRERIAMain.SystemVars["sosohuu"].ToString().Trim();
                case "hotentai":
                    return GARRERIAMain.SystemVars["sys_setting_dsc2"].ToString().Trim();
                case "hotenvp":
                    return GARRERIAMain.SystemVars["sys_setting_value"].ToString().Trim();
                case "surr_code":
                    return GARRERIAMain.SystemVars["sys_surrogate_code"].ToString().Trim();
                case "pl_decleration":
                    // The parts are joined with no separator other than the literal text
                    // "pr_space". For day 7, the result contains the localized declaration word,
                    // then "pr_space7pr_space", then the month word, and so on through the year.
                    string[] strArr = new string[11];
                    strArr[0] = GARRERIAMain.MsgManager.Localize("strDeclaration");
                    strArr[1] = "pr_space";
                    strArr[2] = DateTime.Today.Day.ToString();
                    strArr[3] = "pr_space";
                    strArr[4] = GARRERIAMain.MsgManager.Localize("strMonth");
                    strArr[5] = "pr_space";
                    strArr[6] = DateTime.Today.Month.ToString();
                    strArr[7] = "pr_space";
                    strArr[8] = GARRERIAMain.MsgManager.Localize("strYear");
                    strArr[9] = "pr_space";
                    strArr[10] = DateTime.Today.Year.ToString();
                    return string.Concat(strArr);
                case "manager_name":
                    // The sys_setting_dsc3 setting is used as the employee key for the name
                    // lookup.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, GARRERIAMain.SystemVars["sys_setting_dsc3"].ToString().Trim());
                case "manager_position":
                    // Uses the same sys_setting_dsc3 key, and DateTime.Today selects the position
                    // that is current on that day.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, GARRERIAMain.SystemVars["sys_setting_dsc3"].ToString().Trim(), DateTime.Today);
            }
            return "";
        }

        public override ArrayList GetPrarameterList()
        {
            // The list order is the order in which names are returned to callers of this method.
            ArrayList parameterNames = new ArrayList();
            parameterNames.Add("comp_name");
            parameterNames.Add("comp_manager");
            parameterNames.Add("comp_code");
            parameterNames.Add("sosohuu");
            parameterNames.Add("hotentai");
            parameterNames.Add("hotenvp");
            parameterNames.Add("surr_code");
            parameterNames.Add("regent_position");
            parameterNames.Add("pl_decleration");
            parameterNames.Add("regent_name");
            parameterNames.Add("manager_name");
            parameterNames.Add("manager_position");
            return parameterNames;
        }

        #region check changes
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose, never from a finalizer,
            // and the base class is always given its turn afterward.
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
