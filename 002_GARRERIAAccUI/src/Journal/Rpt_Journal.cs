/*
 * Builds a printable journal voucher from a JournalManager, whose first object holds the header
 * row and whose second holds the detail lines. The data constructors pass the detail table's name
 * to the base output class, copy every detail row into a private DataSet bound as the report
 * source, and then call SetParameter. GetParameter answers each named field. Header fields come
 * from row 0 of the first object, and totals, the top exchange rate and amounts in words come from
 * the detail rows.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Forms;
using GARRERIA.AccBusiness.Journal;

namespace GARRERIA.AccUI.Journal
{
	/// <summary>
	/// Summary description for Rpt_Journal.
	/// </summary>
    public sealed class Rpt_Journal : TransactionOutput
	{		
        /// <summary>
        /// Designer container, released in Dispose only when it was created.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Hold the extra strings given to the eight-argument constructor; the other constructors
        /// leave them null.
        /// </summary>
        private string prdetailname;
        private string bankaccount;
        private string bankname;
        private string bankorganization;
       
        /// <summary>
        /// Builds only the designer layout; no data source is bound and no parameters are set.
        /// </summary>
        public Rpt_Journal()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The manager must have at least two objects, because ObjectList[1] supplies the detail
        /// table name for the base and the rows for SetDataSource.
        /// </summary>
        public Rpt_Journal(GARRERIAMain ftsmain, JournalManager manager, string filename, int numberblank)
            : base(ftsmain, manager,null, manager.ObjectList[1].TableName, filename, numberblank)
		{
			//
			// Required for Designer support
			//
			InitializeComponent();
            // Rows are bound before SetParameter runs, in both data constructors.
            SetDataSource();
            SetParameter();
        }
        #region Property
        public Rpt_Journal(GARRERIAMain ftsmain, JournalManager manager, string filename, int numberblank,string pr_detail_name,string bank_account,string bank_name,string bank_branch)
            : base(ftsmain, manager,null, manager.ObjectList[1].TableName, filename, numberblank)
        {
            //
            // Required for Designer support
            //
            InitializeComponent();
            // Stored before SetDataSource and SetParameter so the values are in place while those
            // calls run.
            prdetailname = pr_detail_name;
            bankaccount = bank_account;
            bankname = bank_name;
            bankorganization = bank_branch;
            SetDataSource();
            SetParameter();
        }
        #endregion
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed parts are released only on an explicit dispose, while the base cleanup runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        private void InitializeComponent()
        {


            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Rpt_Journal
            // 

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        /// <summary>
        /// Copies the manager's detail rows into a fresh DataSet so the report reads a separate
        /// table and not the live one.
        /// </summary>
        public override void SetDataSource()
        {
            this.DataSet = new DataSet();
            // The WHERE 1=0 query returns no rows, so only the JOURNAL_DETAIL column layout is
            // loaded into a table named Rpt_Journal.
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand("select * from JOURNAL_DETAIL WHERE 1=0"), this.DataSet, "Rpt_Journal");
            DataTable dt = this.DataSet.Tables["Rpt_Journal"];

            foreach (DataRow dr in ((JournalManager)this.ManagerBase).ObjectList[1].DataTable.Rows)
            {
                DataRow newrow = dt.NewRow();
                // ItemArray assigns by position, so the detail table's columns must line up with
                // JOURNAL_DETAIL's order. Cloning gives the new row its own array.
                newrow.ItemArray = (Object[])dr.ItemArray.Clone();
                dt.Rows.Add(newrow);
            }
            // Marks the copied rows Unchanged, so the table has no pending edits.
            dt.AcceptChanges();
            this.DataSource = this.DataSet;
            // Must match the table name given to LoadDataSet above, or the report binds to
            // nothing.
            this.DataMember = "Rpt_Journal";
        }

        /// <summary>
        /// Both decimal settings are read and cast to int for every name, so a setting that is
        /// missing or not boxed as int fails even for fields that never use it. Header fields
        /// assume the header table has a row 0.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            int numberdecimal = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int numberdecimal_orig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            JournalManager manager = (JournalManager)this.ManagerBase;
            switch (paraname)
            {
                case "COMPANY_NAME":
                    // Only the company name is trimmed; the address is returned as stored.
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
                case "COMPANY_ADDRESS":
                    return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
                case "ORGANIZATION_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
                case "TRAN_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["TRAN_NO"].ToString();
                case "REFERENCE_NO":
                    return manager.ObjectList[0].DataTable.Rows[0]["REFERENCE_NO"].ToString();
                case "TRAN_DATE":
                    // The cast fails if TRAN_DATE is DBNull.
                    return Functions.ConvertDateToString((DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    DateTime tran_date_c = (DateTime)manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    // Day and month are padded to two digits and the year is not, so day 5 of
                    // month 3 appears as "05" and "03" between the localized labels.
                    return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + tran_date_c.Day.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + tran_date_c.Month.ToString().PadLeft(2, '0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + tran_date_c.Year.ToString();
                case "COMMENTS":
                    return manager.ObjectList[0].DataTable.Rows[0]["COMMENTS"].ToString();
                case "CURRENCY_ID":
                    return manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    // Returns the largest detail exchange rate, starting from 0. With rates 1.5, 2
                    // and 1.2 the result is 2, and with no rows or only non-positive rates it is
                    // 0.
                    decimal i;
                    i = 0;
                    foreach (DataRow dr in ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).DataTable.Rows)
                    {
                        // The decimal cast fails on a DBNull rate.
                        if (i < (decimal)dr["EXCHANGE_RATE"])
                        {
                            i = (decimal)dr["EXCHANGE_RATE"];
                        }
                    }
                    return ConvertToString(i);
                case "AMOUNT_DEBIT":
                    // Totals use the detail object's SumColumn and the report's ConvertToString
                    // format.
                    decimal amountdebit = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_DEBIT");
                    return ConvertToString(amountdebit);
                case "AMOUNT_DEBIT_ORIG":
                    decimal amountdebit_orig = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_DEBIT_ORIG");
                    return ConvertToString(amountdebit_orig);
                case "AMOUNT_DEBIT_EXTRA":
                    decimal amountdebit_extra = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_DEBIT_EXTRA");
                    return ConvertToString(amountdebit_extra);
                case "AMOUNT_CREDIT":
                    decimal amountCredit = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_CREDIT");
                    return ConvertToString(amountCredit);
                case "AMOUNT_CREDIT_ORIG":
                    decimal amount_CreditOrg = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_CREDIT_ORIG");
                    return ConvertToString(amount_CreditOrg);
                case "AMOUNT_CREDIT_EXTRA":
                    decimal amount_CreditExtra = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_CREDIT_EXTRA");
                    return ConvertToString(amount_CreditExtra);
                case "STRING_AMOUNT_DEBIT":
                    decimal amountDebit = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_DEBIT");
                    // Base-currency words use MainCurrency with DECIMAL_AMOUNT places.
                    return new GARRERIAReadNumberVN().DocRenbevan(amountDebit, this.GARRERIAMain.MainCurrency, numberdecimal);
                case "STRING_AMOUNT_DEBIT_ORIG":
                    decimal amountDebit_orig = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_DEBIT_ORIG");
                    // Original-currency words take the header CURRENCY_ID and DECIMAL_AMOUNT_ORIG
                    // places.
                    return new GARRERIAReadNumberVN().DocRenbevan(amountDebit_orig, manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), numberdecimal_orig);
                case "STRING_AMOUNT_DEBIT_EXTRA":
                    decimal amountDebit_extra = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_DEBIT_EXTRA");
                    // Extra amounts use SecondCurrency but share the DECIMAL_AMOUNT_ORIG place
                    // count.
                    return new GARRERIAReadNumberVN().DocRenbevan(amountDebit_extra, this.GARRERIAMain.SecondCurrency, numberdecimal_orig);
                case "STRING_AMOUNT_CREDIT":
                    decimal amountCredit_string = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_CREDIT");
                    return new GARRERIAReadNumberVN().DocRenbevan(amountCredit_string, this.GARRERIAMain.MainCurrency, numberdecimal);
                case "STRING_AMOUNT_CREDIT_ORIG":
                    decimal amount_Creditorg_string = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_CREDIT_ORIG");
                    return new GARRERIAReadNumberVN().DocRenbevan(amount_Creditorg_string, manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), numberdecimal_orig);
                case "STRING_AMOUNT_CREDIT_EXTRA":
                    decimal amount_Credit_extra = ((GARRERIA.AccBusiness.Journal.Journal_Detail)(object)manager.ObjectList[1]).SumColumn("AMOUNT_CREDIT_EXTRA");
                    return new GARRERIAReadNumberVN().DocRenbevan(amount_Credit_extra, this.GARRERIAMain.SecondCurrency, numberdecimal_orig);
                // Unknown names yield an empty string rather than an error.
                default:
                    return "";
            }
        }
        /// <summary>
        /// Returns 21 names, and each one has a matching case in GetParameter.
        /// </summary>
        public override ArrayList GetPrarameterList()
        {
            return new ArrayList {
            "COMPANY_NAME", 
            "COMPANY_ADDRESS",
            "ORGANIZATION_ID", "TRAN_NO", "TRAN_DATE", "REFERENCE_NO", 
            "COMMENTS", 
           
            "CURRENCY_ID","EXCHANGE_RATE",
            
            "AMOUNT_DEBIT", "AMOUNT_DEBIT_ORIG", "AMOUNT_DEBIT_EXTRA",
            "AMOUNT_CREDIT", "AMOUNT_CREDIT_ORIG", "AMOUNT_CREDIT_EXTRA"
            ,"STRING_AMOUNT_DEBIT", "STRING_AMOUNT_DEBIT_ORIG", "STRING_AMOUNT_DEBIT_EXTRA"
            ,"STRING_AMOUNT_CREDIT", "STRING_AMOUNT_CREDIT_ORIG", "STRING_AMOUNT_CREDIT_EXTRA"};
        }        
	}
}
