/*
 * Produces the interest voucher report from an InterestManager whose ObjectList[0] holds the
 * header and ObjectList[1] holds the Interest_Detail rows. SetDataSource loads an empty table with
 * INTEREST_DETAIL's columns. It copies in only the detail rows whose column at index 12 is
 * non-zero and binds the result as Rpt_Interest. GetParameter resolves each named field from
 * system variables, the header's first row, a customer row looked up in DM_PR_DETAIL, or column
 * sums over the detail rows, including sums spelled out in words. The full constructor loads data
 * and parameters at once; the parameterless one loads nothing.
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

using GARRERIA.AccBusiness.Sale;

#endregion
namespace GARRERIA.AccUI.Sale
{
	public sealed class Rpt_Interest : TransactionOutput
	{
		
		#region Private Methods

        private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors and Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Rpt_Interest()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Constructor
        /// </summary>
        public Rpt_Interest(GARRERIAMain ftsmain, InterestManager manager, string filename, int numberblank)
            : base(ftsmain, manager, null, ((Interest_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
		{
			InitializeComponent();
			
			// Loads the filtered detail rows and then the parameters as soon as the report is
			// created.
			SetDataSource();
			SetParameter();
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
            // 
            // Rpt_Interest
            // 
			((ISupportInitialize)(this)).EndInit();

		}
		#endregion
		#region Overrid Methods

		/// <summary>
		/// Load data to data source
		/// </summary>
		public override void  SetDataSource()
		{
            DataSet = new DataSet();
            // The WHERE 1=0 condition matches no rows, so this only brings INTEREST_DETAIL's
            // column layout into a new, empty table named Rpt_Interest.
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand("select * from INTEREST_DETAIL WHERE 1=0 "), DataSet, "Rpt_Interest");

            DataTable dt = DataSet.Tables["Rpt_Interest"];

            foreach (DataRow dr in ((Interest_Detail)ManagerBase.ObjectList[1]).DataTable.Rows)
            {
                // Column 12 is read by position and unboxed as decimal, so it must hold a non-null
                // decimal in every detail row; rows where it is zero are left out of the report.
                if ((decimal)dr[12] != 0)
                {
                    DataRow drFind1 = dt.NewRow();
                    // ItemArray is assigned by position, so the in-memory detail columns must line
                    // up with the INTEREST_DETAIL columns; the source row is not changed.
                    drFind1.ItemArray = (object[])dr.ItemArray.Clone();
                    dt.Rows.Add(drFind1);
                }
            }
            // Marks the copied rows as unchanged, so the report table holds no pending additions.
            dt.AcceptChanges();

            DataSource = DataSet;
            DataMember = "Rpt_Interest";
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

            InterestManager mngrIn = (InterestManager)ManagerBase;
			// The customer row is looked up on every call by the header's PR_DETAIL_ID; when none
			// is found, the customer fields below return empty strings.
			DataRow drCustomer = ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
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
                case "TRAN_NO":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();
                case "PHONE":
			        return drCustomer != null ? drCustomer["PHONE"].ToString() : string.Empty;
                case "FAX":
                    return drCustomer != null ? drCustomer["FAX"].ToString() : string.Empty;
                case "PR_DETAIL_NAME":
                    return drCustomer != null ? drCustomer["PR_DETAIL_NAME"].ToString() : string.Empty;
                case "TAX_FILE_NUMBER":
			        return drCustomer != null ? drCustomer["TAX_FILE_NUMBER"].ToString() : string.Empty;
                case "PR_DETAIL_ID":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"].ToString(); 
                case "TRAN_DATE":
                    return Functions.ConvertDateToString((DateTime)mngrIn.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
                case "STRING_TRAN_DATE":
                    DateTime from_date = (DateTime)mngrIn.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    // Localized labels with the day and month padded to two digits: day 5 of month
                    // 3 gives the MSG_DAY text, "05", the MSG_MONTH text, "03", then the MSG_YEAR
                    // text and the year.
                    return  GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + from_date.Day.ToString().PadLeft(2, '0') 
                        + " " + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + from_date.Month.ToString().PadLeft(2, '0') 
                        + " " + GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + from_date.Year.ToString();
                case "COMMENTS":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();
                case "ACCOUNT_ID":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["ACCOUNT_ID"].ToString();
                case "ACCOUNT_ID_DEBIT":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["ACCOUNT_ID_DEBIT"].ToString();
                case "ACCOUNT_ID_CREDIT":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["ACCOUNT_ID_CREDIT"].ToString();
                case "CURRENCY_ID":
                    return ((Interest)mngrIn.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    // Summed over the header rows, not read from a single row.
                    return ConvertToString(((Interest)mngrIn.ObjectList[0]).SumColumn("EXCHANGE_RATE"));
       
                case "AMOUNT":
                    // SumColumn works on the manager's detail object, not on the filtered report
                    // table, so rows that SetDataSource dropped are still part of its input.
                    return ConvertToString(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return ConvertToString(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT_ORIG"));
                case "AMOUNT_EXTRA":
                    return ConvertToString(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));
                case "DEBT_AMOUNT_ORIG":
                    return ConvertToString(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("DEBT_AMOUNT_ORIG"));
                case "UNPAID_AMOUNT_ORIG":
                    return ConvertToString(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("UNPAID_AMOUNT_ORIG"));

                case "STRING_AMOUNT":
                    var docRenbevanTieng = new GARRERIAReadNumberVN();
                    // Spells out the sum in the main currency with DECIMAL_AMOUNT decimal places;
                    // the _ORIG variants below use the header's CURRENCY_ID and
                    // DECIMAL_AMOUNT_ORIG.
                    return docRenbevanTieng.DocRenbevan(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT"), GARRERIAMain.MainCurrency , decimalAmount);
                case "STRING_AMOUNT_ORIG":
                    var docRenbevanTieng1 = new GARRERIAReadNumberVN();
                    return docRenbevanTieng1.DocRenbevan(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT_ORIG"), mngrIn.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimalOriginalAmount);
                case "STRING_DEBT_AMOUNT_ORIG":
                    var docRenbevanTieng2 = new GARRERIAReadNumberVN();
                    return docRenbevanTieng2.DocRenbevan(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("DEBT_AMOUNT_ORIG"), mngrIn.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimalOriginalAmount);
                case "STRING_UNPAID_AMOUNT_ORIG":
                    var docRenbevanTieng3 = new GARRERIAReadNumberVN();
                    return docRenbevanTieng3.DocRenbevan(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("UNPAID_AMOUNT_ORIG"), mngrIn.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), decimalOriginalAmount);

                case "STRING_AMOUNT_EN":
                    // The English wording converts the decimal sum to double first and takes no
                    // decimal-places setting.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT")), GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("AMOUNT_ORIG")), mngrIn.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_DEBT_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("DEBT_AMOUNT_ORIG")), mngrIn.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_UNPAID_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Interest_Detail)mngrIn.ObjectList[1]).SumColumn("UNPAID_AMOUNT_ORIG")), mngrIn.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString());

                        // Any name without a case above returns an empty string.
                        default:
                            return "";
                    }
               }
		public sealed override ArrayList GetPrarameterList()
               {

                   // Every name here has a case in GetParameter; a new parameter needs an entry in
                   // both places.
                   return new ArrayList {
		        "COMPANY_NAME",
		        "COMPANY_ADDRESS",
		        "COMPANY_PHONE",
		        "COMPANY_FAX",
		        "COMPANY_TAX_FILE_NUMBER",
                "TRAN_NO",
		        "PHONE",
		        "FAX",
		        "TAX_FILE_NUMBER",
		        "PR_DETAIL_NAME",
                "PR_DETAIL_ID",
                "TRAN_DATE",
                "STRING_TRAN_DATE",
                "COMMENTS",
                "ACCOUNT_ID",
                "ACCOUNT_ID_DEBIT",
                "ACCOUNT_ID_CREDIT",
                "CURRENCY_ID",
                "EXCHANGE_RATE",
                "AMOUNT",
                "AMOUNT_ORIG",
                "DEBT_AMOUNT_ORIG",
                "UNPAID_AMOUNT_ORIG",

                "STRING_AMOUNT",
                "STRING_AMOUNT_ORIG",
                "STRING_DEBT_AMOUNT_ORIG",
                "STRING_UNPAID_AMOUNT_ORIG",

                "STRING_AMOUNT_EN",
                "STRING_AMOUNT_ORIG_EN",
                "STRING_DEBT_AMOUNT_ORIG_EN",
                "STRING_UNPAID_AMOUNT_ORIG_EN"
        };
		}

		#endregion

	}
}
