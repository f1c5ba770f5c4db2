using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Report form built on the base TransactionOutput output form; it fills its own DataSet with
    /// one table named by tablename, binds it as the report source, and answers parameter names
    /// with system variables, a date caption and employee lookups.
    /// </summary>
    public class Rpt_Hr_Position_Exp : GARRERIA.Base.Forms.TransactionOutput
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Row key passed in by the caller; null, the empty string or another value decide which
        /// query LoadDataTable runs.
        /// </summary>
        private object pr_key = null;
        /// <summary>
        /// Holds the single report table that LoadDataTable fills and SetDataSource binds; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private System.Data.DataSet DsReport = null;


        #region Constructor
        /// <summary>
        /// Parameterless constructor for the designer; it builds no DataSet and loads nothing.
        /// </summary>
        public Rpt_Hr_Position_Exp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor gets no manager and no table, so this form loads its own data
        /// through GARRERIAMain.DbMain.
        /// </summary>
        public Rpt_Hr_Position_Exp(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename
            , string filename, int numberblank, object pr_key)
            : base(garreriaMain, (GARRERIA.Base.Classes.ManagerBase)null, (System.Data.DataTable)null, tablename, filename, numberblank)
        {
            this.pr_key = pr_key;
            // The DataSet must exist before LoadDataTable, which loads rows into it under
            // tablename.
            DsReport = new System.Data.DataSet();
            InitializeComponent();

            //load datatable
            LoadDataTable(global::Lookups.TableHolder.Table);

            //Set Datasource
            SetDataSource();
            //Set parameter
            SetParameter();
        }

        // load datatable
        private void LoadDataTable(System.Data.DataTable datatable)
        {
            string strsql = string.Empty;
            // The command from CommandHolder is replaced in each branch that runs a query.
            System.Data.Common.DbCommand Comm = global::Lookups.CommandHolder.PendingCommand;
            // The query runs only when the caller gives no table; a supplied table skips both
            // branches and loads nothing into DsReport.
            if (datatable == null)
            {
                // An empty-string key loads every row, then returns so the keyed query below does
                // not also run.
                if (pr_key == (object)string.Empty)
                {
                    //Get All
                    strsql = Lookups.StringLookup.Get(2267233);
                    Comm = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                    GARRERIAMain.DbMain.LoadDataSet(Comm, DsReport, tablename);
                    datatable = DsReport.Tables[tablename];
                    return;
                }
            }
            // With a non-empty key the key is put into a formatted SQL string; a null key loads
            // nothing and leaves the report table empty.
            if (datatable == null && pr_key != null)
            {
                // Each single quote in the key is doubled so that it stays inside the SQL string
                // literal.
                strsql = System.String.Format(Lookups.StringLookup.Get(2270863), pr_key.ToString().Replace("'", "''"));
                Comm = GARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                GARRERIAMain.DbMain.LoadDataSet(Comm, DsReport, tablename);
                datatable = DsReport.Tables[tablename];
            }

        }
        #endregion

        #region Set Datasource
        /// <summary>
        /// Binds the whole DataSet and picks the table by tablename, so the name used in
        /// LoadDataTable and here must match.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = DsReport;
            this.DataMember = tablename;
        }
        #endregion

        #region Get Parameter
        //get parameter from this form
        protected override string GetParameter(string paraname)
        {
            // Each branch matches one report parameter name and reads a system variable, trimmed,
            // as text; some names read a variable under a different key.
            if (paraname == Lookups.StringLookup.Get(19123))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(19123))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19148))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(19399))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19179))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(19414))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19206))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(19439))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(36343))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(36343))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(36352))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(36352))).ToString().Trim();
            if (paraname == Lookups.StringLookup.Get(19275))
                return ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(19446))).ToString().Trim();
            // Builds a caption from three localized labels and today's day, month and year, each
            // part joined by the same separator; numbers are not zero-padded, so day 7 gives "7".
            if (paraname == Lookups.StringLookup.Get(19252))
            {
                string separator = Lookups.StringLookup.Get(4915);
                string[] FilterInfor = { ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).MsgManager.Localize(Lookups.StringLookup.Get(19532))
                                    , separator
                                    , System.Convert.ToString(System.DateTime.Today.Day)
                                    , separator
                                    , ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).MsgManager.Localize(Lookups.StringLookup.Get(19547))
                                    , separator
                                    , System.Convert.ToString(System.DateTime.Today.Month)
                                    , separator
                                    , ((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).MsgManager.Localize(Lookups.StringLookup.Get(19566))
                                    , separator
                                    , System.Convert.ToString(System.DateTime.Today.Year)};

                // String.Concat joins the eleven parts with no added spacing.
                return System.String.Concat(FilterInfor);
            }
            // Uses the employee id held in a system variable to look up the employee's name.
            if (paraname == Lookups.StringLookup.Get(36318))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain
                                                                                , ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(36402))).ToString().Trim());
            // Uses the same employee id to get the position held on today's date.
            if (paraname == Lookups.StringLookup.Get(36369))
                return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain
                                            , ((object)((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).SystemVars.GetSystemVar(Lookups.StringLookup.Get(36402))).ToString().Trim()
                                            , System.DateTime.Today);

            // Any name not matched above gets an empty string.
            return "";
        }
        #endregion

        #region Get Parameter List
        /// <summary>
        /// Lists the parameter names the report asks for; one of them has no branch in GetParameter
        /// and so receives an empty string.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList parameterList = new System.Collections.ArrayList();
            parameterList.Add(Lookups.StringLookup.Get(19123));
            parameterList.Add(Lookups.StringLookup.Get(19148));
            parameterList.Add(Lookups.StringLookup.Get(36343));
            parameterList.Add(Lookups.StringLookup.Get(36352));
            parameterList.Add(Lookups.StringLookup.Get(19179));
            parameterList.Add(Lookups.StringLookup.Get(19206));
            parameterList.Add(Lookups.StringLookup.Get(19275));
            parameterList.Add(Lookups.StringLookup.Get(19229));
            parameterList.Add(Lookups.StringLookup.Get(19252));
            parameterList.Add(Lookups.StringLookup.Get(36318));
            parameterList.Add(Lookups.StringLookup.Get(36369));
            return parameterList;
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then always lets the base
        /// form release its own resources.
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
        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
