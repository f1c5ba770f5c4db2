/*
 * Builds a one-row notice report. Its text comes from three strings supplied through SetData
 * rather than from a transaction manager, and the constructor passes the base a null manager.
 * SetDataSource creates a fresh DataSet with one DESCRIPTION column holding the website value,
 * binds it as Rpt_InvoiceNotice, calls SetParameter, and then loads the organization table into
 * the same DataSet. GetParameter returns company details from system variables and the three
 * stored strings. The constructor loads nothing, so SetData has to run before SetDataSource or
 * RefreshDataSource for those values to show.
 */
#region Using Directives

using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

#endregion

namespace GARRERIA.AccUI.Sale
{
    public sealed class Rpt_InvoiceNotice : TransactionOutput
    {
        /// <summary>
        /// These three values stay null until SetData is called.
        /// </summary>
        private string WEBSITE;
        private string MA_TRA_CUU;
        private string MA_XAC_THUC;
        #region Private Methods

        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Rpt_InvoiceNotice()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the values; nothing is reloaded until SetDataSource or RefreshDataSource
        /// runs.
        /// </summary>
        public void SetData(string website, string matracuu, string maxacthuc)
        {
            this.WEBSITE = website;
            this.MA_TRA_CUU = matracuu;
            this.MA_XAC_THUC = maxacthuc;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Rpt_InvoiceNotice(GARRERIAMain ftsmain, string filename)
            : base(ftsmain, null, null, "Rpt_InvoiceNotice", filename, 0)
        {
            // Loads no data and sets no parameters; SetDataSource has to be called separately.
            InitializeComponent();
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
        #region Overrid Methods

        /// <summary>
        /// Load data to data source
        /// </summary>
        public override void SetDataSource()
        {
            // A new DataSet on every call discards the tables from any earlier load, including
            // DM_ORGANIZATION, which is added again at the end.
            DataSet = new DataSet();
            DataTable result = new DataTable();
            result.TableName = "Rpt_InvoiceNotice";

            // The empty-string default applies only to rows whose DESCRIPTION is never assigned.
            DataColumn c_competition = new DataColumn("DESCRIPTION", System.Type.GetType("System.String"));
            c_competition.DefaultValue = "";
            result.Columns.Add(c_competition);

            if (DataSet.Tables["Rpt_InvoiceNotice"] != null)
                DataSet.Tables["Rpt_InvoiceNotice"].Clear();
            else
                DataSet.Tables.Add(result);

            // A single row that carries the website text as its description.
            DataRow dr = DataSet.Tables["Rpt_InvoiceNotice"].NewRow();
            dr["DESCRIPTION"] = WEBSITE;

            DataSet.Tables["Rpt_InvoiceNotice"].Rows.Add(dr);

            DataSource = DataSet;
            DataMember = "Rpt_InvoiceNotice";
            // Parameters are set after the data is bound, and before the organization table is
            // added to the same DataSet.
            SetParameter();

            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_ORGANIZATION");
        }

        /// <summary>
        /// Gets value of the parameter
        /// </summary>
        /// <param name="paraname">string</param>
        /// <returns>string</returns>
        protected override string GetParameter(string paraname)
        {

            // Both settings are unboxed as int on every call, whichever parameter is asked for,
            // and the cast throws if the stored value is not a boxed int.
            var decimalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            var decimalOriginalAmount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");

            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "COMPANY_PHONE":
                    return GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER").ToString().Trim();
                case "COMPANY_FAX":
                    return GARRERIAMain.SystemVars.GetSystemVar("FAX").ToString().Trim();
                case "COMPANY_TAX_FILE_NUMBER":
                    return GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER").ToString().Trim();
                case "ORGANIZATION_ID":
                    return GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID").ToString().Trim();              
                case "WEBSITE":
                    // Returned as stored, so it is null if SetData was never called.
                    return this.WEBSITE;
                case "MA_TRA_CUU":
                    return this.MA_TRA_CUU;
                case "MA_XAC_THUC":
                    return this.MA_XAC_THUC;

                default:
                    return "";
            }
        }

        protected override void RefreshDataSource()
        {
            // The base refresh runs first; then the table and the parameters are rebuilt from the
            // stored values.
            base.RefreshDataSource();
            SetDataSource();
        }

        public sealed override ArrayList GetPrarameterList()
        {

            // Each name here has a matching case in GetParameter; a new parameter needs an entry
            // in both places.
            return new ArrayList {
                "COMPANY_NAME",
                "COMPANY_ADDRESS",
                "COMPANY_PHONE",
                "COMPANY_FAX",
                "COMPANY_TAX_FILE_NUMBER",
                "ORGANIZATION_ID",
                "WEBSITE",
                "MA_TRA_CUU",
                "MA_XAC_THUC",                
        };
        }

        #endregion
    }
}
