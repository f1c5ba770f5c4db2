/*
 * Builds a printable uniform exchange report from one document key. The key-taking constructor
 * stores the key, queries rows for it into a private DataSet, binds that DataSet to the report and
 * then fills the report parameters. Parameter values come mostly from application system
 * variables. Employee name and current position are looked up through HR business helpers for the
 * employee id held in the system variables.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;

namespace GARRERIA.HRMUI.Uniform
{
    /// <summary>
    /// Print report for uniform exchange
    /// </summary>
    public class Rpt_Hr_Uniform_Exchange_Print : TransactionOutput
    {
        /// <summary>
        /// Holds the table loaded by LoadData. SetDataSource binds the report to this same DataSet,
        /// so both must refer to it.
        /// </summary>
        private System.Data.DataSet _DataSet;
        //For Get Parameter
        private string pr_KEY = string.Empty;

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Rpt_Hr_Uniform_Exchange_Print()
        {
            InitializeComponent();
        }

        public Rpt_Hr_Uniform_Exchange_Print(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The key and DataSet must be set before LoadData runs. LoadData must run before
            // SetDataSource and SetParameter, so the report binds to filled data.
            pr_KEY = pr_key;
            _DataSet = new DataSet();
            InitializeComponent();
            LoadData();
            // Set Data Table To Report
            this.SetDataSource();
            this.SetParameter();
        }

        /// <summary>
        /// Method LoadData is add data table to dataTable
        /// Request: 
        ///     No
        /// </summary>
        public void LoadData()
        {
            string sqlComm = string.Empty;

            // An empty or missing key skips the query entirely, leaving the report with no rows
            // and DataTable untouched.
            if (GARRERIAUtil.GARRERIAConvert.ToString(pr_KEY, string.Empty) != string.Empty)
            {
                // Single quotes in the key are doubled before it is placed into the query text.
                // For example, O'Neil becomes O''Neil, so the quote stays inside the SQL string
                // literal.
                sqlComm = GARRERIAStringResource.GetString(GARRERIAStringResource.StringLib.HRMUI.Tr.Uniform.Uniform_Report, pr_KEY.Replace("'", "''"), GARRERIAStringResource.GetString(GARRERIAStringResource.StringLib.String.Stm.Select));
                // Clearing an existing table first keeps a repeated LoadData call from appending
                // duplicate rows to earlier results.
                if (_DataSet.Tables[tablename] != null)
                {
                    _DataSet.Tables[tablename].Clear();
                }
                System.Data.Common.DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlComm);
                this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, _DataSet, tablename);
                // Exposes the loaded table through the base class's DataTable property as well as
                // the DataSet.
                this.DataTable = _DataSet.Tables[tablename];
            }
        }

        /// <summary>
        /// Set data source into report
        /// </summary>
        public override void SetDataSource()
        {

            //Set DataSet
            this.DataSource = _DataSet;
            // DataMember picks the table named tablename inside the DataSet, which is the name
            // LoadData fills.
            this.DataMember = this.tablename;
        }

        /// <summary>
        /// Method GetParameter
        /// </summary>
        /// <param name="paraname">A parameter name.</param>
        /// <returns>
        /// The parameter value.
        /// </returns>
        protected override string GetParameter(string paraname)
        {
            // Each known name maps to one value. Any name not listed, including DOCUMENT_DATE and
            // SECTION from GetPrarameterList, returns an empty string.
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();

                case "DEPARTMENT_NAME":
                    // The report name DEPARTMENT_NAME is read from the system variable DEPT_NAME,
                    // not from a variable of the same name.
                    return this.GARRERIAMain.SystemVars.GetSystemVar("DEPT_NAME").ToString().Trim();

                case "COST_CENTER_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COST_CENTER_NAME").ToString().Trim();

                case "SECTION_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("SECTION_NAME").ToString().Trim();

                case "PERIOD":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("PERIOD").ToString().Trim();

                case "START_DATE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("START_DATE").ToString().Trim();

                case "END_DATE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("END_DATE").ToString().Trim();

                case "Hr_Calc_Leave":
                    // Eleven parts: three labels and three numbers separated by spaces; for 5
                    // March 2024 the numbers read 5, 3 and 2567.
                    string[] param = new string[11];
                    param[0] = this.GARRERIAMain.MsgManager.Localize("วัน");
                    param[1] = " ";
                    param[2] = (DateTime.Today.Day).ToString();
                    param[3] = " ";
                    param[4] = this.GARRERIAMain.MsgManager.Localize("เดือน");
                    param[5] = " ";
                    param[6] = (DateTime.Today.Month).ToString();
                    param[7] = " ";
                    param[8] = this.GARRERIAMain.MsgManager.Localize("พ.ศ.");
                    param[9] = " ";
                    // The year comes from DateTime.Today in the Thai Buddhist calendar, matching
                    // the label beside it.
                    param[10] = (new System.Globalization.ThaiBuddhistCalendar().GetYear(DateTime.Today)).ToString();
                    return string.Concat(param);
                case "EMP_NAME":
                    // The name is resolved from the employee id stored in the EMPLYEE_ID_LOCAL
                    // system variable, trimmed first.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("EMPLYEE_ID_LOCAL").ToString().Trim());
                case "POSITION_NAME":
                    // The position is the one current as of today's date, so reprinting on a later
                    // day can show a different position.
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("EMPLYEE_ID_LOCAL").ToString().Trim(), System.DateTime.Today);

                default:
                    return "";
            }
        }

        /// <summary>
        /// Mathod GetPrarameterList is get Parameter follow to FOMR
        /// </summary>
        /// <returns>
        /// A list of all the parameter value.
        /// </returns>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Returns the twelve parameter names the report expects. GetParameter supplies the
            // values for ten of them.
            ArrayList paraNameList = new ArrayList();
            paraNameList.Add("COMPANY_NAME");
            paraNameList.Add("DEPARTMENT_NAME");
            paraNameList.Add("COST_CENTER_NAME");
            paraNameList.Add("SECTION_NAME");
            paraNameList.Add("START_DATE");
            paraNameList.Add("END_DATE");
            paraNameList.Add("PERIOD");
            paraNameList.Add("DOCUMENT_DATE");
            paraNameList.Add("Hr_Calc_Leave");
            paraNameList.Add("SECTION");
            paraNameList.Add("EMP_NAME");
            paraNameList.Add("POSITION_NAME");
            return paraNameList;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose. The base class is
            // always asked to dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the component container that Dispose releases. Both constructors call this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
