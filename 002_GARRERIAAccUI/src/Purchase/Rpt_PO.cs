/*
 * Builds the printable purchase order report from a POManager whose ObjectList holds the order
 * header at index 0 and the order lines at index 1. The full constructor stores its extra
 * arguments, then calls SetDataSource and SetParameter in that order. SetDataSource copies the
 * line table into a new DataSet table named Rpt_PO, swapping each unit ID for its looked-up value,
 * and binds that table as the report data. GetParameter answers each named report parameter from
 * company system variables, the header's first row, lookup tables, or sums over the line columns.
 * GetPrarameterList gives the names the report asks for.
 */
using System;
using System.Data;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.AccUI.Purchase
{
	/// <summary>
	/// The base TransactionOutput receives the manager, the line table's name, the file name and
	/// the blank count through the constructor chain, so this class only supplies the data and the
	/// parameter values.
	/// </summary>
	public sealed class Rpt_PO : GARRERIA.Base.Forms.TransactionOutput
	{
		/// <summary>
		/// Stays null because InitializeComponent never creates it, so the null check in Dispose
		/// skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private bool mCash = false;
        /// <summary>
        /// Returned unchanged for the ATTACHED_DOCUMENTS parameter. It stays empty unless the full
        /// constructor sets it.
        /// </summary>
        private string mAttachments = string.Empty;
        #region Constructor
        /// <summary>
        /// Parameterless form used by the designer. It gets no manager, so no data source or
        /// parameters are set up.
        /// </summary>
        public Rpt_PO()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The base call casts ObjectList[1] to PO_Detail to pass its table name, so the manager
        /// must already hold its line object at index 1 before this constructor runs.
        /// </summary>
        public Rpt_PO(GARRERIAMain ftsmain, GARRERIA.AccBusiness.Purchase.POManager manager, string filename, int numberblank, bool cash, string attachments): 
            base(ftsmain, manager, null, ((GARRERIA.AccBusiness.Purchase.PO_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            InitializeComponent();

            mCash = cash;
            // mAttachments is set before SetParameter is called, so ATTACHED_DOCUMENTS already has
            // its value if parameters are read during that call.
            mAttachments = attachments;
            // SetDataSource needs the manager that the base constructor stored, so it can only run
            // after the base call has finished.
            SetDataSource();
            SetParameter();
        }
        #endregion
		#region Effect Component
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose. The base call runs in
			// both the disposing and non-disposing cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Rpt_PO
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		#endregion

		public override void SetDataSource()
		{
			// A fresh DataSet is made on every call. Adding a second table named Rpt_PO to the old
			// set would fail, so the new set replaces the earlier binding instead.
			DataSet = new DataSet();

			// Reads the manager's own line table. Rows are copied out of it below, so the unit
			// swap never changes the manager's data.
			DataTable mTablePODetail = ((PO_Detail)ManagerBase.ObjectList[1]).DataTable;
			// Clone copies only the columns and constraints, not the rows. The new table therefore
			// starts empty with the same column types.
			DataTable mTablePO_Detail_ex = mTablePODetail.Clone();
			// This name must match the DataMember set at the end of the method, or the report
			// binds to no table.
			mTablePO_Detail_ex.TableName = "Rpt_PO";
			DataSet.Tables.Add(mTablePO_Detail_ex);
			
			foreach (DataRow mRow in mTablePODetail.Rows)
			{
				// Creating the row from the copy table gives it that table's schema, so the
				// ItemArray below maps column for column.
				DataRow mRow_extend = mTablePO_Detail_ex.NewRow();
				mRow_extend.ItemArray = (object[])mRow.ItemArray.Clone();
				
				// The unit ID is replaced by the value GetRowValue finds for it in DM_UNIT. The
				// cloned column keeps its original type, so the looked-up value must fit that
				// type.
				mRow_extend["UNIT_ID"] = GARRERIAMain.TableManager.GetRowValue(ManagerBase.GetDm("DM_UNIT"), "DM_UNIT", mRow_extend["UNIT_ID"].ToString());
				mTablePO_Detail_ex.Rows.Add(mRow_extend);
			}
			// Marks every copied row as Unchanged, so the report table carries no pending edits.
			mTablePO_Detail_ex.AcceptChanges();

			DataSource = DataSet;
			DataMember = "Rpt_PO";
		}

		#region Report Event
        /// <summary>
        /// Each call reads the header row, the partner and the employee before the switch, even for
        /// names that need none of them. So every parameter, including the company ones, needs at
        /// least one header row and one line row.
        /// </summary>
        protected override string GetParameter(string paraname)
        {
            // Both decimal counts are unboxed with a direct int cast, so these system variables
            // must hold int values. Only the DocRenbevan cases use them.
            int iDEC_AMOUNT = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
            int iDEC_AMOUNT_ORIG = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
            GARRERIA.AccBusiness.Purchase.POManager mManager = (GARRERIA.AccBusiness.Purchase.POManager)ManagerBase;
            // The partner row is looked up in DM_PR_DETAIL by the header's PR_DETAIL_ID. The PHONE
            // and FAX cases turn a missing row into an empty string.
            DataRow mRow_partner = GARRERIA.Base.Classes.ObjectBase.GetRowByID(GARRERIAMain, "DM_PR_DETAIL", "PR_DETAIL_ID", mManager.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
            // The employee comes from the first order line's EMPLOYEE_ID, not from the header.
            // Rows.Find needs a primary key on HR_EMPLOYEE_INFO and returns null when nothing
            // matches, which the EMPLOYEE_ cases handle.
            DataRow mRow_employee = mManager.GetDm("HR_EMPLOYEE_INFO").Rows.Find(((PO_Detail)mManager.ObjectList[1]).DataTable.Rows[0]["EMPLOYEE_ID"]);

            switch (paraname)
            {
                case "COMPANY_NAME":
                    return ((GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME")).ToString()).Trim();

                case "COMPANY_ADDRESS":
                    // Unlike the other company values, the address is returned without trimming.
                    return (GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS")).ToString();

                case "COMPANY_PHONE":
                    return ((GARRERIAMain.SystemVars.GetSystemVar("PHONE_NUMBER")).ToString()).Trim();

                case "COMPANY_FAX":
                    return ((GARRERIAMain.SystemVars.GetSystemVar("FAX")).ToString()).Trim();

                case "COMPANY_TAX_FILE_NUMBER":
                    return ((GARRERIAMain.SystemVars.GetSystemVar("TAX_FILE_NUMBER")).ToString()).Trim();
                case "ORGANIZATION_ID":
                    return ((GARRERIAMain.SystemVars.GetSystemVar("ORGANIZATION_ID")).ToString()).Trim();

                case "TRAN_NO":
                    // Header fields come from row 0 only. A DBNull value becomes an empty string
                    // through ToString.
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"]).ToString();

                case "CONTACT_PERSON":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"]).ToString();

                case "ADDRESS":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["ADDRESS"]).ToString();

                case "PHONE":
                    if (mRow_partner != null)
                        return (mRow_partner["PHONE"]).ToString();
                    else
                        return string.Empty;

                case "FAX":
                    if (mRow_partner != null)
                        return (mRow_partner["FAX"]).ToString();
                    else
                        return string.Empty;

                case "EMPLOYEE_PHONE":
                    if (mRow_employee != null)
                        return (mRow_employee["PHONE"]).ToString();
                    else
                        return string.Empty;

                case "EMPLOYEE_EMAIL":
                    if (mRow_employee != null)
                        return (mRow_employee["EMAIL"]).ToString();
                    else
                        return string.Empty;

                case "EMPLOYEE_FAX":
                    if (mRow_employee != null)
                        return (mRow_employee["FAX"]).ToString();
                    else
                        return string.Empty;

                case "EMPLOYEE_NAME":
                    // The employee's name is read from that row's PR_DETAIL_NAME column.
                    if (mRow_employee != null)
                        return (mRow_employee["PR_DETAIL_NAME"]).ToString();
                    else
                        return string.Empty;

                case "PAYMENT_METHOD_ID":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["PAYMENT_METHOD_ID"]).ToString();
                case "PAYMENT_METHOD_NAME":
                    // Name cases pass the header's ID to GetRowValue on the matching DM_ lookup
                    // table. The ID cases return the raw ID instead.
                    return GARRERIAMain.TableManager.GetRowValue(mManager.GetDm("DM_PAYMENT_METHOD"), "DM_PAYMENT_METHOD", mManager.ObjectList[0].DataTable.Rows[0]["PAYMENT_METHOD_ID"].ToString());

                case "TAX_FILE_NUMBER":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["TAX_FILE_NUMBER"]).ToString();
                case "PR_DETAIL_ID":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_ID"]).ToString();
                case "PR_DETAIL_NAME":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["PR_DETAIL_NAME"]).ToString();
                case "WAREHOUSE_ID":
                    return mManager.ObjectList[0].DataTable.Rows[0]["WAREHOUSE_ID"].ToString();

                case "WAREHOUSE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mManager.GetDm("DM_WAREHOUSE"), "DM_WAREHOUSE", ((PO)mManager.ObjectList[0]).DataTable.Rows[0]["WAREHOUSE_ID"].ToString());

                case "ITEM_OP_ID":
                    return mManager.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString();
                case "ITEM_OP_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mManager.GetDm("DM_ITEM_OP"), "DM_ITEM_OP", mManager.ObjectList[0].DataTable.Rows[0]["ITEM_OP_ID"].ToString());

                case "ITEM_SOURCE_ID":
                    return mManager.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString();

                case "ITEM_SOURCE_NAME":
                    return GARRERIAMain.TableManager.GetRowValue(mManager.GetDm("DM_ITEM_SOURCE"), "DM_ITEM_SOURCE", mManager.ObjectList[0].DataTable.Rows[0]["ITEM_SOURCE_ID"].ToString());

                case "TRAN_DATE":
                    // The direct DateTime cast needs a real date in the column, so a DBNull
                    // TRAN_DATE makes this case throw.
                    return (Functions.ConvertDateToString((DateTime)mManager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]));
                case "RELEASE_DATE":
                    return (Functions.ConvertDateToString((DateTime)mManager.ObjectList[0].DataTable.Rows[0]["RELEASE_DATE"]));

                case "STRING_TRAN_DATE":
                    DateTime mTranDate = (DateTime)mManager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                    // Day and month are padded to two digits, so a day of 5 and a month of 3 give
                    // "05" and "03". Each number follows its localized MSG_DAY, MSG_MONTH or
                    // MSG_YEAR label.
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + mTranDate.Day.ToString().PadLeft(2, '0') + " "
                                + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + mTranDate.Month.ToString().PadLeft(2, '0') + " " +
                                GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + mTranDate.Year.ToString();
                case "STRING_RELEASE_DATE":
                    // Same layout as STRING_TRAN_DATE, built from the header's RELEASE_DATE.
                    DateTime mReleaseDate = (DateTime)mManager.ObjectList[0].DataTable.Rows[0]["RELEASE_DATE"];
                    return GARRERIAMain.MsgManager.Localize("MSG_DAY") + " " + mReleaseDate.Day.ToString().PadLeft(2, '0') + " "
                                + GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + mReleaseDate.Month.ToString().PadLeft(2, '0') + " " +
                                GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + mReleaseDate.Year.ToString();

                case "COMMENTS":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"]).ToString();
                case "CURRENCY_ID":
                    return (((PO)mManager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"]).ToString();
                case "EXCHANGE_RATE":
                    // The exchange rate is the order header's. Every money figure below is the sum
                    // of a column over all order lines, formatted by ConvertToString.
                    return ConvertToString(((PO)mManager.ObjectList[0]).DataTable.Rows[0]["EXCHANGE_RATE"]);
                case "AMOUNT":
                    return ConvertToString(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT"));
                case "AMOUNT_ORIG":
                    return ConvertToString(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT_ORIG"));
                case "AMOUNT_EXTRA":
                    return ConvertToString(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));
                case "TOTAL_AMOUNT":
                    return ConvertToString(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT"));
                case "TOTAL_AMOUNT_ORIG":
                    return ConvertToString(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"));
                case "TOTAL_AMOUNT_EXTRA":
                    return ConvertToString(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"));
                case "STRING_AMOUNT":
                    {
                        // AMOUNT and TOTAL_AMOUNT are read in the main currency, using the
                        // DECIMAL_AMOUNT digit count.
                        GARRERIAReadNumberVN objReadNum = new GARRERIAReadNumberVN();
                        return objReadNum.DocRenbevan(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT"), GARRERIAMain.MainCurrency, iDEC_AMOUNT); 
                    }
                case "STRING_AMOUNT_ORIG":
                    {
                        GARRERIAReadNumberVN objReadNum = new GARRERIAReadNumberVN();
                        // The ORIG sums are read in the header's own CURRENCY_ID, using
                        // DECIMAL_AMOUNT_ORIG.
                        return (objReadNum.DocRenbevan(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT_ORIG"), (mManager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"]).ToString(), iDEC_AMOUNT_ORIG)); 
                    }
                case "STRING_AMOUNT_EXTRA":
                    {
                        GARRERIAReadNumberVN objReadNum = new GARRERIAReadNumberVN();
                        // The EXTRA sums use the second currency but still take the
                        // DECIMAL_AMOUNT_ORIG digit count.
                        return (objReadNum.DocRenbevan(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"), GARRERIAMain.SecondCurrency, iDEC_AMOUNT_ORIG)); 
                    }
                case "STRING_TOTAL_AMOUNT":
                    {
                        GARRERIAReadNumberVN objReadNum = new GARRERIAReadNumberVN();
                        return (objReadNum.DocRenbevan(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT"), GARRERIAMain.MainCurrency, iDEC_AMOUNT)); 
                    }
                case "STRING_TOTAL_AMOUNT_ORIG":
                    {
                        GARRERIAReadNumberVN objReadNum = new GARRERIAReadNumberVN();
                        return (objReadNum.DocRenbevan(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG"), (mManager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"]).ToString(), iDEC_AMOUNT_ORIG)); 
                    }
                case "STRING_TOTAL_AMOUNT_EXTRA":
                    {
                        GARRERIAReadNumberVN objReadNum = new GARRERIAReadNumberVN();
                        return (objReadNum.DocRenbevan(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA"), GARRERIAMain.SecondCurrency, iDEC_AMOUNT_ORIG)); 
                    }

                case "STRING_AMOUNT_EN":
                    // The sum is converted to double for the English wording, while the DocRenbevan
                    // cases above pass the sum unchanged.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT")), GARRERIAMain.MainCurrency);
                case "STRING_AMOUNT_ORIG_EN":
                    // The currency pairing matches the Vietnamese cases: the main currency for
                    // AMOUNT and TOTAL_AMOUNT, the header's currency for the ORIG sums, and the
                    // second currency for the EXTRA sums.
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT_ORIG")), ((PO)mManager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((PO_Detail)mManager.ObjectList[1]).SumColumn("AMOUNT_EXTRA")), GARRERIAMain.SecondCurrency);
                case "STRING_TOTAL_AMOUNT_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT")), GARRERIAMain.MainCurrency);
                case "STRING_TOTAL_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_ORIG")), ((PO)mManager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
                case "STRING_TOTAL_AMOUNT_EXTRA_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((PO_Detail)mManager.ObjectList[1]).SumColumn("TOTAL_AMOUNT_EXTRA")), GARRERIAMain.SecondCurrency);

                case "ATTACHED_DOCUMENTS":
                    // This name is answered here but does not appear in GetPrarameterList.
                    return mAttachments;

                // Any name without a case, such as ACCOUNT_ID and ACCOUNT_ID_DEBIT from the
                // parameter list, yields an empty string rather than an error.
                default: return "";

            }
        }
        #endregion
        /// <summary>
        /// Builds a new list on every call. Each name here is resolved by GetParameter, which
        /// returns an empty string for names it has no case for.
        /// </summary>
        public override System.Collections.ArrayList GetPrarameterList()
		{
			System.Collections.ArrayList mParameterList = new System.Collections.ArrayList();
            mParameterList.Add("COMPANY_NAME");
            mParameterList.Add("COMPANY_ADDRESS");
            mParameterList.Add("COMPANY_PHONE");
            mParameterList.Add("COMPANY_FAX");
            mParameterList.Add("COMPANY_TAX_FILE_NUMBER");
            mParameterList.Add("ORGANIZATION_ID");

            mParameterList.Add("TRAN_NO");
            mParameterList.Add("PAYMENT_METHOD_ID");
            mParameterList.Add("PAYMENT_METHOD_NAME");
            mParameterList.Add("CONTACT_PERSON");
            mParameterList.Add("ADDRESS");
            mParameterList.Add("PHONE");
            mParameterList.Add("FAX");
            mParameterList.Add("EMPLOYEE_NAME");
            mParameterList.Add("EMPLOYEE_PHONE");
            mParameterList.Add("EMPLOYEE_FAX");
            mParameterList.Add("EMPLOYEE_EMAIL");

            mParameterList.Add("TAX_FILE_NUMBER");
            mParameterList.Add("PR_DETAIL_NAME");
            mParameterList.Add("PR_DETAIL_ID");
            mParameterList.Add("TRAN_DATE");
            mParameterList.Add("RELEASE_DATE");
            mParameterList.Add("STRING_TRAN_DATE");
            mParameterList.Add("STRING_RELEASE_DATE");
            mParameterList.Add("WAREHOUSE_ID");
            mParameterList.Add("WAREHOUSE_NAME");
            mParameterList.Add("ITEM_OP_ID");
            mParameterList.Add("ITEM_OP_NAME");
            mParameterList.Add("ITEM_SOURCE_ID");
            mParameterList.Add("ITEM_SOURCE_NAME");
            mParameterList.Add("COMMENTS");

            // ACCOUNT_ID and ACCOUNT_ID_DEBIT have no case in GetParameter, so the report always
            // receives empty strings for them.
            mParameterList.Add("ACCOUNT_ID");
            mParameterList.Add("ACCOUNT_ID_DEBIT");
            mParameterList.Add("CURRENCY_ID");
            mParameterList.Add("EXCHANGE_RATE");
            mParameterList.Add("AMOUNT");
            mParameterList.Add("AMOUNT_ORIG");
            mParameterList.Add("AMOUNT_EXTRA");
            mParameterList.Add("TOTAL_AMOUNT");
            mParameterList.Add("TOTAL_AMOUNT_ORIG");
            mParameterList.Add("TOTAL_AMOUNT_EXTRA");
            mParameterList.Add("STRING_AMOUNT");
            mParameterList.Add("STRING_AMOUNT_ORIG");
            mParameterList.Add("STRING_AMOUNT_EXTRA");
            mParameterList.Add("STRING_TOTAL_AMOUNT");
            mParameterList.Add("STRING_TOTAL_AMOUNT_ORIG");
            mParameterList.Add("STRING_TOTAL_AMOUNT_EXTRA");

            mParameterList.Add("STRING_AMOUNT_EN");
            mParameterList.Add("STRING_AMOUNT_ORIG_EN");
            mParameterList.Add("STRING_AMOUNT_EXTRA_EN");
            mParameterList.Add("STRING_TOTAL_AMOUNT_EN");
            mParameterList.Add("STRING_TOTAL_AMOUNT_ORIG_EN");
            mParameterList.Add("STRING_TOTAL_AMOUNT_EXTRA_EN");

			return mParameterList;
		}
	}
}
