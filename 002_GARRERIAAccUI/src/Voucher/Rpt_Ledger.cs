/*
 * Builds a printable ledger voucher report from a table of transaction rows supplied by the
 * caller. Each constructor with arguments stores the table and looks up the detail name for the
 * first row's PR_DETAIL_ID. It then calls SetDataSource and SetParameter, in that order.
 * SetDataSource binds the table through a new DataSet, adds a JOB_NAME column filled from the job
 * definitions, and can optionally group rows by account. GetParameter resolves each name from
 * GetPrarameterList: header values come from the first row, and totals come from SumColumn over
 * every row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using GARRERIA.Base.Classes;
using System.Data.SqlClient;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;

namespace GARRERIA.AccUI.Voucher
{
	public sealed class Rpt_Ledger : TransactionOutput
	{
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// When true, SetDataSource passes the table to Functions.GroupTable; only the
        /// seven-argument constructor can set it.
        /// </summary>
        private bool mGroupPrinting = false;
        /// <summary>
        /// Returned as-is for ADD_COMMENTS, so it stays null unless the seven-argument constructor
        /// supplied it.
        /// </summary>
        private string addCmt = null;
        private string prdetailname = null;
		#region Constructor
        /// <summary>
        /// The caller's own table instance is added to the DataSet, so the JOB_NAME column and any
        /// grouping land on the caller's table, not a copy.
        /// </summary>
        private DataTable tblLerger;
        /// <summary>
        /// Loaded in SetDataSource and read in GetParameter, so SetDataSource must run before any
        /// parameter is resolved.
        /// </summary>
        private DataTable dm_account;
        public Rpt_Ledger()
        {
            // This call is required by the Win Form Designer.
            InitializeComponent();
        }

        private DataTable dm_pr_detail;
        public Rpt_Ledger(GARRERIAMain ftsmain, DataTable table, string tablename, string filename, int numberblank)
            : base(ftsmain, null, table, tablename, filename, numberblank)
        {

            // This call is required by the Win Form Designer.
            InitializeComponent();
            this.tblLerger = table;
            // Rows[0] requires at least one row, so an empty table throws here; only the first
            // row's PR_DETAIL_ID is looked up.
            prdetailname = GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", this.tblLerger.Rows[0]["PR_DETAIL_ID"].ToString());
            // SetDataSource runs before SetParameter so the JOB_NAME column and dm_account exist
            // before parameters are read.
            this.SetDataSource();
            this.SetParameter();
        }

        public Rpt_Ledger(GARRERIAMain ftsmain, DataTable table, string tablename, string filename, int numberblank, bool groupprinting, string Add_Cmt)
            : base(ftsmain, null, table, tablename, filename, numberblank)
        {

            // This call is required by the Win Form Designer.
            InitializeComponent();
            this.tblLerger = table;
            prdetailname = GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", this.tblLerger.Rows[0]["PR_DETAIL_ID"].ToString());
            // Both fields must be set before SetDataSource, because it reads mGroupPrinting.
            mGroupPrinting = groupprinting;
            addCmt = Add_Cmt;
            this.SetDataSource();
            this.SetParameter();
        }
		#endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Rpt_Ledger
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
		#region Method
        /// <summary>
        /// Sets the data source for the report.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSet = new DataSet();
            // A DataTable can belong to only one DataSet, so a table that already has a DataSet
            // makes this Add throw.
            this.DataSet.Tables.Add(this.tblLerger);
            this.DataSource = this.DataSet;
            this.DataMember = "Rpt_voucher";

            DataTable tbl = this.DataSet.Tables[tblLerger.TableName];

            dm_account = GARRERIAMain.TableManager.LoadTableDefinition("DM_ACCOUNT");
            DataTable dm_job = GARRERIAMain.TableManager.LoadTableDefinition("DM_JOB");

            // The empty default leaves JOB_NAME blank for rows whose JOB_ID has no match; the
            // incoming table must not already have a JOB_NAME column, or the Add throws.
            DataColumn column = new DataColumn("JOB_NAME", System.Type.GetType("System.String"));
            column.DefaultValue = string.Empty;
            tbl.Columns.Add(column);
            foreach (DataRow row in tbl.Rows)
            {
                // Rows.Find searches dm_job by its primary key, so that key is expected to be the
                // job id.
                DataRow rowjob = dm_job.Rows.Find(row["JOB_ID"]);
                if (rowjob != null)
                    row["JOB_NAME"] = rowjob["JOB_NAME"];
            }
            // Runs after the job names are filled, so whatever GroupTable produces starts from
            // rows that already carry JOB_NAME.
            if (mGroupPrinting)
                Functions.GroupTable(this.DataSet, tbl.TableName, tbl.TableName, "ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT", "AMOUNT");
            // Marks the JOB_NAME assignments as accepted, so the table reports no pending row
            // changes afterwards.
            tbl.AcceptChanges();
        }
		#endregion
        #region Method
        /// <summary>
        /// Returns all values of parameters.
        /// </summary>
        /// <param name="paraname">The paraname to get value.</param>
        /// <returns>The string value of parameter.</returns>
        protected override string GetParameter(string paraname)
        {
            // Both decimal settings are read on every call, whichever parameter is requested; the
            // casts require the system variables to hold ints.
            int amountroundto = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"); ;
            int orgamountroundto = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            DataRow rowaccount = dm_account.Rows.Find(this.tblLerger.Rows[0]["ACCOUNT_ID"]);
            switch (paraname)
            {
                case "COMPANY_NAME":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "ORGANIZATION_ID":
                    return this.tblLerger.Rows[0]["ORGANIZATION_ID"].ToString();
                case "TRAN_NO":
                    return this.tblLerger.Rows[0]["TRAN_NO"].ToString();
                case "TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)this.tblLerger.Rows[0]["TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    DateTime date = (DateTime)this.tblLerger.Rows[0]["TRAN_DATE"];
                    // Each part is padded to two digits, so day 5 of month 3 prints as the
                    // localized day word, "05", the month word, "03", then the year word and the
                    // four-digit year.
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + date.Day.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + date.Month.ToString().PadLeft(2, '0') + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year.ToString();
                case "COMMENTS":
                    return this.tblLerger.Rows[0]["COMMENTS"].ToString();
                case "ACCOUNT_ID":
                    return this.tblLerger.Rows[0]["ACCOUNT_ID"].ToString();
                case "CONTACT_PERSON":
                    return this.tblLerger.Rows[0]["CONTACT_PERSON"].ToString();
                case "ADDRESS":
                    return this.tblLerger.Rows[0]["ADDRESS"].ToString();
                case "CURRENCY_ID":
                    return this.tblLerger.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    // Returns the largest rate among all rows, starting from 0: rates 1, 23000 and
                    // 22500 give 23000, and if every rate is negative the result is 0. Each
                    // EXCHANGE_RATE must hold a decimal, or the cast throws.
                    decimal rate = 0;
                    foreach (DataRow row in this.tblLerger.Rows)
                    {
                        if (rate < (decimal)row["EXCHANGE_RATE"])
                            rate = (decimal)row["EXCHANGE_RATE"];
                    }
                    return this.ConvertToString(rate);
                case "AMOUNT":
                    return this.ConvertToString(this.SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return this.ConvertToString(this.SumColumn("AMOUNT_ORIG"));
                case "AMOUNT_EXTRA":
                    return this.ConvertToString(this.SumColumn("AMOUNT_EXTRA"));
                case "STRING_AMOUNT":
                    // The total is spelled out in the main currency, rounded to DECIMAL_AMOUNT
                    // places; the ORIG and EXTRA variants below use DECIMAL_AMOUNT_ORIG instead.
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("AMOUNT"), GARRERIAMain.MainCurrency, amountroundto);
                case "STRING_AMOUNT_ORIG":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("AMOUNT_ORIG"), this.tblLerger.Rows[0]["CURRENCY_ID"].ToString(), orgamountroundto);
                case "STRING_AMOUNT_EXTRA":
                    return new GARRERIA.Base.Utilities.GARRERIAReadNumberVN().DocRenbevan(this.SumColumn("AMOUNT_EXTRA"), GARRERIAMain.SecondCurrency, orgamountroundto);
                case "STRING_AMOUNT_EN":
                    // The English spelling goes through a double, so the decimal total is
                    // converted before being read out.
                    return GARRERIAReadNumber.changeCurrencyToWords((System.Convert.ToDouble(this.SumColumn("AMOUNT"))), GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords((System.Convert.ToDouble(this.SumColumn("AMOUNT_ORIG"))), this.tblLerger.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords((System.Convert.ToDouble(this.SumColumn("AMOUNT_EXTRA"))), GARRERIAMain.SecondCurrency);
                case "PR_DETAIL_NAME":
                    return prdetailname;
                case "ADD_COMMENTS":
                    return addCmt;
                case "PR_DETAIL_ID":
                    return this.tblLerger.Rows[0]["PR_DETAIL_ID"].ToString();
                default:
                    // Any unlisted name yields an empty string rather than an error.
                    return "";
            }
        }
        /// <summary>
        /// Adds the named column over every current row, including rows as left by grouping. Rows
        /// holding 100 and 250.5 give 350.5, and a table with no rows gives 0. Every value must be
        /// a non-null decimal, or the cast throws.
        /// </summary>
        public decimal SumColumn(string fieldname)
        {
            decimal amount = 0;
            foreach (DataRow row in this.tblLerger.Rows)
            {
                amount += (decimal)row[fieldname];
            }
            return amount;
        }
        public override ArrayList GetPrarameterList()
        {
            // Each name here has a matching case in GetParameter; a name added here without a case
            // would resolve to an empty string.
            ArrayList parameterNames = new ArrayList() { "COMPANY_NAME", "COMPANY_ADDRESS", "ORGANIZATION_ID", "TRAN_NO", "CONTACT_PERSON", "ADDRESS", "TRAN_DATE", "STRING_TRAN_DATE", "COMMENTS", "ACCOUNT_ID", "CURRENCY_ID", "EXCHANGE_RATE", "AMOUNT", "AMOUNT_ORIG", "AMOUNT_EXTRA", "STRING_AMOUNT", "STRING_AMOUNT_ORIG", "STRING_AMOUNT_EXTRA", "STRING_AMOUNT_EN", "STRING_AMOUNT_ORIG_EN", "STRING_AMOUNT_EXTRA_EN", "PR_DETAIL_NAME", "PR_DETAIL_ID", "ADD_COMMENTS" };
            return parameterNames;
        }
        #endregion
    }
}
