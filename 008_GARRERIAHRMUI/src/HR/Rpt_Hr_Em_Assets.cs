/*
 * Builds an employee asset report on top of TransactionOutput. Each data constructor fills
 * dsHr_Em_Asset through loaddata, then calls SetDataSource and SetParameter, in that order. Data
 * comes either from a DataTable handed in, which is copied under tablename, or from two SQL
 * commands run with the primary key. Those commands load a parent table and an Hr_Em_Assets child
 * table, which are joined by Asset_Type_ID. The report parameters named by GetPrarameterList are
 * resolved by GetParameter, mostly from GARRERIAMain.SystemVars.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.HRMUI.HR;
using GARRERIA.HRMBusiness.HR;
using System.Data.Common;
using DevExpress.XtraPrinting;

namespace GARRERIA.HRMUI.HR
{
    /// <summary>
    /// Summary description for Rpt_Hr_Em_Assets.
    /// </summary>
    public class Rpt_Hr_Em_Assets : GARRERIA.Base.Forms.TransactionOutput
    {

        /// <summary>
        /// Holds every table the report binds to; each data constructor creates it empty before
        /// loaddata runs.
        /// </summary>
        private System.Data.DataSet dsHr_Em_Asset;
        /// <summary>
        /// Keeps the caller's table as it was given, while the report reads the copy stored in
        /// dsHr_Em_Asset.
        /// </summary>
        private DataTable dsHr_Em_AssetView;
        /// <summary>
        /// Key that is formatted into both SQL commands; when it is null or empty, loaddata loads
        /// nothing.
        /// </summary>
        private object PrimaryKeyValue = null;
        private string recipientFilter = string.Empty;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

       

        /// <summary>
        /// Designer constructor: it runs only InitializeComponent, so no DataSet is created and no
        /// data is loaded.
        /// </summary>
        public Rpt_Hr_Em_Assets()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

         
        }
        public Rpt_Hr_Em_Assets(GARRERIA.Base.Systems.GARRERIAMain garreriaMain
           , string tablename, string filename, int numberblank, System.Data.DataTable tblhrEmAsset)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The DataSet must exist before loaddata adds the copied table to it.
            dsHr_Em_Asset = new System.Data.DataSet();
            // loaddata copies the passed table into dsHr_Em_Asset, which the report binds.
            dsHr_Em_AssetView = tblhrEmAsset;
            // The order matters: the data source is bound only after loaddata has filled the
            // DataSet, and parameters are set last.
            InitializeComponent();
            loaddata(dsHr_Em_AssetView);
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Em_Assets(GARRERIA.Base.Systems.GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, object pr_key, string employee_id)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            // The key is stored before loaddata runs, because loaddata reads it from the field
            // rather than from an argument.
            PrimaryKeyValue = pr_key;
            recipientFilter = employee_id;
            dsHr_Em_Asset = new System.Data.DataSet();
            InitializeComponent();
            // Passing null sends loaddata down the database path.
            loaddata(null);
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Em_Assets(GARRERIA.Base.Systems.GARRERIAMain garreriaMain
            ,  string tablename, string filename, int numberblank, object pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            PrimaryKeyValue = pr_key;
            dsHr_Em_Asset = new System.Data.DataSet();
            this.tablename = tablename;
            InitializeComponent();
            loaddata(null);
            SetDataSource();
            SetParameter();
        }
        private void loaddata(System.Data.DataTable tblview)
        {
            string sql = string.Empty;
            DbCommand cmd = null;
            // Only loads from the database when no table was handed in and the key is neither null
            // nor empty; a table handed in is copied into the DataSet under tablename.
            if (tblview == null)
            {
                if (PrimaryKeyValue != null)
                {
                    if (PrimaryKeyValue.ToString() != string.Empty)
                    {
                        // The key fills the first format argument and an empty string the second;
                        // the second command below uses the same pair.
                        sql = string.Format(SQLM.Rp_Hr_AssetTpye_sel, PrimaryKeyValue.ToString(), string.Empty);
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand( sql);

                        // Clearing a table that already exists keeps LoadDataSet from adding rows
                        // on top of earlier ones.
                        if (dsHr_Em_Asset.Tables[tablename] != null)
                        {
                            dsHr_Em_Asset.Tables[tablename].Clear();
                        }
                        GARRERIAMain.DbMain.LoadDataSet(cmd, dsHr_Em_Asset, tablename);
                        tblview = dsHr_Em_Asset.Tables[tablename];

                        sql = string.Format(SQLM.Rp_Hr_AssetTpye_sel1, PrimaryKeyValue.ToString(), string.Empty);
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        if (dsHr_Em_Asset.Tables["Hr_Em_Assets"] != null)
                        {
                            dsHr_Em_Asset.Tables["Hr_Em_Assets"].Clear();
                        }
                        GARRERIAMain.DbMain.LoadDataSet(cmd, dsHr_Em_Asset, "Hr_Em_Assets");
                        // Links each row of the tablename table to its Hr_Em_Assets rows by
                        // Asset_Type_ID. With ADO.NET defaults this also adds a unique constraint
                        // on the parent column and a foreign-key constraint on the child column.
                        // Duplicate parent IDs, or child IDs missing from the parent, therefore
                        // throw when the relation is added.
                        DataRelation drT = new DataRelation("TypeDetail", dsHr_Em_Asset.Tables[tablename].Columns["Asset_Type_ID"], dsHr_Em_Asset.Tables["Hr_Em_Assets"].Columns["Asset_Type_ID"]);
                        // The relation name TypeDetail must be unique in the DataSet, so adding it
                        // a second time to the same DataSet would throw.
                        dsHr_Em_Asset.Relations.Add(drT);

                    }
                }
            }
            else
            {
                // The copy leaves the caller's table untouched, since a DataTable can belong to
                // only one DataSet. Renaming the copy lets DataMember find it.
                DataTable tblCopy = tblview.Copy();
                tblCopy.TableName = tablename;
                dsHr_Em_Asset.Tables.Add(tblCopy);
            }
        }

        /// <summary>
        /// This function sets the data source of the report
        /// Which is Dataset.
        /// </summary>
        public override void SetDataSource()
        {
            // DataMember selects the tablename table as the report's main list; when both tables
            // are loaded, their rows are linked through TypeDetail.
            DataSource = dsHr_Em_Asset;
            DataMember = tablename;
        }
        /// <summary>
        /// This function returns a value for the parameter.
        /// All user-defined must be setted in this function and
        /// The parameter in the report that are setted will be
        /// Replaced according to their value.
        /// </summary>
       protected override string GetParameter(string paraname)
       {
            // Names with no case below, such as Parameter_8 and Parameter_10 from the list, fall
            // through to an empty string.
            switch (paraname)
            {
                case "Employee_Name":
                    return GARRERIAMain.SystemVars["Employee_Name"].ToString().Trim();
                // Check_Lang and Check_Langeg both return the application language.
                case "Check_Lang":
                    return GARRERIAMain.SystemVars["AppLanguage"].ToString().Trim();
                case "TxtTitlehotel":
                    return GARRERIAMain.SystemVars["CompanyName"].ToString().Trim();
                case "TxtAddress":
                    return GARRERIAMain.SystemVars["Address"].ToString().Trim();
                case "Check_Langeg":
                    return GARRERIAMain.SystemVars["AppLanguage"].ToString().Trim();
                case "Employee_ID":
                    return GARRERIAMain.SystemVars["Employee_ID"].ToString().Trim();
                case "Parameter_4":
                    return GARRERIAMain.SystemVars["Parameter_4"].ToString().Trim();
                case "Full_Name":
                    // Full_Name and Position look up the Employee_ID system variable, not the
                    // constructor's arguments; Position is taken as of today's date.
                    return Hr_Employee_Info_View.GetEmployee_Name(GARRERIAMain, GARRERIAMain.SystemVars["Employee_ID"].ToString().Trim());
                case "Position":
                    return GARRERIA.HRMBusiness.HR.Hr_Employee_Position.GetEmployee_PositionCurrent(GARRERIAMain, GARRERIAMain.SystemVars["Employee_ID"].ToString().Trim(), DateTime.Today);
                case "Today":
                    // Joins the localized words with today's numbers. For day 5 and month 3 the
                    // result is the W_Day text, "(5)", the W_Month text, "(3)", the W_Year text
                    // and "(", followed by the year with nothing after it.
                    string[] Sday = new string[]{
                        GARRERIAMain.MsgManager.Localize("W_Day"),
                        "(",
                        DateTime.Today.Day.ToString(),
                        ")",
                        GARRERIAMain.MsgManager.Localize("W_Month"),
                        "(",
                        DateTime.Today.Month.ToString(),
                        ")",
                        GARRERIAMain.MsgManager.Localize("W_Year"),
                        "(",
                        DateTime.Today.Year.ToString()
                    };
                    return string.Concat(Sday);
            }
            return "";
        }
        public override System.Collections.ArrayList GetPrarameterList()
        {
            // Names are returned in the order they are added here, and each one is later resolved
            // through GetParameter.
            ArrayList parameterNames = new ArrayList();
            int i = parameterNames.Add("Employee_Name");
            i = parameterNames.Add("Check_Lang");
            i = parameterNames.Add("Employee_ID");
            i = parameterNames.Add("Parameter_4");
            i = parameterNames.Add("TxtTitlehotel");
            i = parameterNames.Add("TxtAddress");
            i = parameterNames.Add("Check_Langeg");
            i = parameterNames.Add("Parameter_8");
            i = parameterNames.Add("Today");
            i = parameterNames.Add("Parameter_10");
            i = parameterNames.Add("Full_Name");
            i = parameterNames.Add("Position");
            return parameterNames;
        }

        #region  Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        /// <summary>
        /// Components are released only when disposing is true; the base class then disposes its
        /// own resources in either case.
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
    }
}
