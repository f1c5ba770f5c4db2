/*
 * Loads asset rotation data into a DataSet and binds it as the data source of a report built on
 * TransactionOutput. The data comes either from a caller or from SQL built from a key list. Each
 * data constructor runs InitializeComponent, then setDataSet, SetDataSource and SetParameter in
 * that order, so the dataSet field is filled before it is bound. When fetching, the main table and
 * its employee rows are loaded first; further tables are loaded only for employee rows that carry
 * a PR_KEY_TO value. DataRelations link all the tables so the report can walk from parent rows to
 * child rows, and GetParameter resolves the named report parameters, mostly from system variables.
 */
using System;
using System.Data;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Forms;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Base.Systems;
using Resources;

namespace GARRERIA.HRMUI.ASM
{
    public class Rpt_Hr_Rotation_Assets : TransactionOutput
    {
        /// <summary>
        /// Key list passed to the select commands; setDataSet reads it only when no DataSet was
        /// supplied, so it must be set before that call.
        /// </summary>
        private string list_pr_key;
        DataSet dataSet;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds only the component container; no data is loaded or bound here.
        /// </summary>
        public Rpt_Hr_Rotation_Assets()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Uses the given DataSet as is; if it is null, list_pr_key is also null, so setDataSet
        /// loads nothing and dataSet stays null when SetDataSource binds it.
        /// </summary>
        public Rpt_Hr_Rotation_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, DataSet dataset)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            InitializeComponent();
            setDataSet(dataset);
            SetDataSource();
            SetParameter();
        }
        public Rpt_Hr_Rotation_Assets(GARRERIAMain garreriaMain, string tablename, string filename, int numberblank, string list_pr_key)
            : base(garreriaMain, null, null, tablename, filename, numberblank)
        {
            this.list_pr_key = list_pr_key;
            // Starts with an empty DataSet, so SetDataSource binds a non-null set even if
            // setDataSet ends up loading nothing.
            this.dataSet = new DataSet();
            InitializeComponent();
            // If the shared DataSet is not null it is used, and the key-based queries below are
            // not run.
            setDataSet(DataSetHolder.SharedDataSet);
            SetDataSource();
            SetParameter();
        }
        /// <summary>
        /// Either adopts the given DataSet or, when it is null and a key list exists, fills a new
        /// one from the database and links its tables with relations.
        /// </summary>
        private void setDataSet(DataSet ds)
        {
            string stringCommand = string.Empty;
            System.Data.Common.DbCommand dbCommand = CommandHolder.PendingCommand;
            if (ds != null)
            {
                this.dataSet = ds;
                // DataTable is null if the supplied set has no table named tablename.
                this.DataTable = this.dataSet.Tables[this.tablename];
            }
            else
            {
                if (this.list_pr_key != null)
                {
                    this.dataSet = new DataSet();
                    string listWrPrKey = string.Empty;
                    stringCommand = SQLMain.GetSQLCommand("Hr_Rotation_Asset_Select", this.list_pr_key, "");
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSet, this.tablename);
                    this.DataTable = this.dataSet.Tables[this.tablename];

                    stringCommand = SQLMain.GetSQLCommand("Hr_Rotation_Asset_Employee_Select", this.list_pr_key, "");
                    dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                    this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSet, "Hr_Rotation_Asset_Employee");

                    DataRelation relation;

                    // Collects the PR_KEY of each employee row whose PR_KEY_TO is set. A DBNull
                    // value becomes an empty string through ToString, so those rows are skipped.
                    foreach (DataRow row in this.dataSet.Tables["Hr_Rotation_Asset_Employee"].Rows)
                    {
                        if (!row["PR_KEY_TO"].ToString().Equals(string.Empty))
                        {
                            if (string.IsNullOrWhiteSpace(listWrPrKey))
                            {
                                // Builds a quoted, comma-separated list with embedded quotes
                                // doubled; for example, keys 10 and 12 give '10', '12'.
                                listWrPrKey = string.Format("'{0}'", row["PR_KEY"].ToString().Replace("'", "''"));
                            }
                            else
                            {
                                listWrPrKey = string.Format("{0}, '{1}'", listWrPrKey, row["PR_KEY"].ToString().Replace("'", "''"));
                            }
                        }
                    }

                    // The three extra tables exist only when at least one key was collected.
                    if (!string.IsNullOrWhiteSpace(listWrPrKey))
                    {
                        stringCommand = SQLMain.GetSQLCommand("Hr_Rotation_Asset_Request_Select_From_Key", listWrPrKey, string.Empty);
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSet, "Hr_Rotation_Asset_Request_From");

                        stringCommand = SQLMain.GetSQLCommand("Hr_Rotation_Asset_Request_Select_From_Key", listWrPrKey, string.Empty);
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSet, "Hr_Rotation_Asset_Request_To");

                        stringCommand = SQLMain.GetSQLCommand("Hr_Rotation_Asset_Employee_Select_To_Key", listWrPrKey, string.Empty);
                        dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(stringCommand);
                        this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.dataSet, "Hr_Rotation_Asset_Employee_To");
                    }

                    // Links each main row to its employee rows through WR_KEY. By default Add
                    // creates constraints, so main PR_KEY values must be unique and each WR_KEY
                    // must match one of them, or Add throws.
                    relation = new DataRelation("Hr_Rotation_Asset",
                        this.dataSet.Tables[this.tablename].Columns["PR_KEY"],
                        this.dataSet.Tables["Hr_Rotation_Asset_Employee"].Columns["WR_KEY"]);
                    this.dataSet.Relations.Add(relation);

                    // These relations need the tables loaded above; without the guard, Tables
                    // would return null for them and reading Columns would throw.
                    if (!string.IsNullOrWhiteSpace(listWrPrKey))
                    {
                        relation = new DataRelation("Hr_Rotation_Asset_Employee_From",
                            this.dataSet.Tables["Hr_Rotation_Asset_Employee"].Columns["PR_KEY"],
                            this.dataSet.Tables["Hr_Rotation_Asset_Request_From"].Columns["PR_KEY"]);
                        this.dataSet.Relations.Add(relation);

                        relation = new DataRelation("Hr_Rotation_Asset_Put_To",
                            this.dataSet.Tables["Hr_Rotation_Asset_Employee"].Columns["PR_KEY"],
                            this.dataSet.Tables["Hr_Rotation_Asset_Request_To"].Columns["PR_KEY"]);
                        this.dataSet.Relations.Add(relation);

                        relation = new DataRelation("Hr_Rotation_Asset_Employee_To",
                            this.dataSet.Tables["Hr_Rotation_Asset_Employee"].Columns["PR_KEY"],
                            this.dataSet.Tables["Hr_Rotation_Asset_Employee_To"].Columns["WR_KEY"]);
                        this.dataSet.Relations.Add(relation);

                    }
                }
            }
        }

        /// <summary>
        /// Binds the whole DataSet and selects the main table as the report's member, so the
        /// relations added in setDataSet are available to nested bands.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSource = this.dataSet;
            this.DataMember = this.tablename;
        }
        protected override string GetParameter(string paraname)
        {
            switch (paraname)
            {
                case "@COMPANY_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@COMPANY_NAME").ToString().Trim();
                case "@DAY_MONTH_YEAR":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@DAY_MONTH_YEAR").ToString().Trim();
                case "@PR_KEY":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@PR_KEY").ToString().Trim();
                case "@cNAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@cNAME").ToString().Trim();
                case "@LANGUAGE":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@LANGUAGE").ToString().Trim();
                case "@USER_LOGON":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@USER_LOGON").ToString().Trim();
                case "@LOGON_NAME":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("@LOGON_NAME").ToString().Trim();
                case "@DAY":
                    return String.Format("{0} {1} {2} {3} {4} {5}",
                        this.GARRERIAMain.MsgManager.Localize("SYLB_9999"), DateTime.Today.Day.ToString("00"),
                        this.GARRERIAMain.MsgManager.Localize("SYLB_9998"), DateTime.Today.Month.ToString("00"),
                        this.GARRERIAMain.MsgManager.Localize("SYLB_9997"), DateTime.Today.Year.ToString("0000"));
                case "EMPLOYEE_NAME_EN":
                    // Looks up the name of the employee whose key is in the @PR_KEY system
                    // variable.
                    return Hr_Employee_Info_View.GetEmployee_Name(this.GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("@PR_KEY").ToString().Trim());
                case "POSITION_NAME_EN":
                    // Resolves that employee's position as of today's date.
                    return Hr_Employee_Position.GetEmployee_PositionCurrent(this.GARRERIAMain, this.GARRERIAMain.SystemVars.GetSystemVar("@PR_KEY").ToString().Trim(), DateTime.Today);
                default:
                    return "";
            }
        }

        public override System.Collections.ArrayList GetPrarameterList()
        {
            System.Collections.ArrayList p = new System.Collections.ArrayList();
            int intPara = p.Add("@COMPANY_NAME");
            intPara = p.Add("@DAY_MONTH_YEAR");
            intPara = p.Add("@LANGUAGE");
            intPara = p.Add("@USER_LOGON");
            intPara = p.Add("@PR_KEY");
            intPara = p.Add("@cNAME");
            intPara = p.Add("@LOGON_NAME");
            intPara = p.Add("@COMPANY_ADDRESS");
            intPara = p.Add("@DAY");
            intPara = p.Add("@COMPANY_TAXCODE");
            intPara = p.Add("EMPLOYEE_NAME_EN");
            intPara = p.Add("POSITION_NAME_EN");
            return p;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from a finalizer.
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
        /// Creates the container that Dispose releases; every constructor calls this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
