/*
 * Builds the data set and named parameters for printing one voucher. Each data-taking constructor
 * stores the group-printing flag and optional name and bank texts, then calls SetDataSource and
 * SetParameter in that order. SetDataSource copies the detail rows of manager.ObjectList[1] into a
 * table named "Rpt_Voucher", either one for one or merged by debit and credit account pair. It
 * then fills in job names and gathers VOUCHER_CHECK rows for every detail through
 * LoadVoucher_Check. GetParameter answers the names listed in GetPrarameterList from the header in
 * ObjectList[0], sums over the details, system variables and lookup rows, with stored texts taking
 * precedence where given.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using GARRERIA.ShareBusiness;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Classes;
using GARRERIA.AccBusiness.Voucher;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccUI.Voucher
{
	public sealed class Rpt_Voucher : TransactionOutput
	{
		
		private System.ComponentModel.Container components;

		/// <summary>
		/// When non-empty, this is returned for PR_DETAIL_NAME in place of the name looked up from
		/// the first detail row.
		/// </summary>
		private string prdetailname = string.Empty;
		/// <summary>
		/// The three bank texts override the matching DM_PR_DETAIL columns in GetParameter only
		/// when non-empty; an empty string means fall back to the lookup.
		/// </summary>
		private string bankaccount = string.Empty;
		private string bankname = string.Empty;
		private string bankorganization = string.Empty;
        /// <summary>
        /// When true, SetDataSource sums detail rows that share both ACCOUNT_ID_DEBIT and
        /// ACCOUNT_ID_CREDIT into one report row.
        /// </summary>
        private bool mGroupPrinting = false;

        /// <summary>
        /// Unlike the other bank texts, these two have no lookup fallback: empty stays empty in the
        /// report.
        /// </summary>
        private string banknameorig = string.Empty;
        private string bankaccountorig = string.Empty;
        

		/// <summary>
		/// Only initializes components; no data source or parameters are set, so the report has
		/// nothing to show.
		/// </summary>
		public Rpt_Voucher()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base call casts manager.ObjectList[1] to Voucher_Detail, so the manager needs at
		/// least two objects with that type second. The bank texts stay empty here, so GetParameter
		/// falls back to the DM_PR_DETAIL row for them.
		/// </summary>
		public Rpt_Voucher(GARRERIAMain ftsmain,VoucherManager manager,string filename,int numberblank, bool groupprintting) : base(ftsmain,manager, null, ((Voucher_Detail)manager.ObjectList[1]).TableName, filename,numberblank)
		{
            // Set before SetDataSource runs, because SetDataSource reads it to decide whether to
            // merge rows.
            this.mGroupPrinting = groupprintting;
			InitializeComponent();
			// Needs at least one header row; the name is fetched from DM_PR_DETAIL by the header's
			// PR_DETAIL_ID.
			this.prdetailname = this.GARRERIAMain.TableManager.QueryValue("DM_PR_DETAIL", "PR_DETAIL_NAME", "PR_DETAIL_ID", this.ManagerBase.ObjectList[0].DataTable.Rows[0]["PR_DETAIL_ID"].ToString());
			this.SetDataSource();
			this.SetParameter();
		}

		/// <summary>
		/// Same as the previous overload, but the caller supplies the name and bank texts;
		/// bank_branch is kept in bankorganization.
		/// </summary>
		public Rpt_Voucher(GARRERIAMain ftsmain,VoucherManager manager,string filename,int numberblank, string pr_detail_name, string bank_account, string bank_name, string bank_branch, bool groupprinting) : base(ftsmain,manager, null, ((Voucher_Detail)manager.ObjectList[1]).TableName, filename,numberblank)
		{
            this.mGroupPrinting = groupprinting;

			InitializeComponent();
			this.prdetailname = pr_detail_name;
			this.bankaccount = bank_account;
			this.bankname = bank_name;
			this.bankorganization = bank_branch;
			this.SetDataSource();
			this.SetParameter();
		}

        /// <summary>
        /// Adds the original bank name and account, used only by BANK_NAME_ORIG and
        /// BANK_ACCOUNT_ORIG.
        /// </summary>
        public Rpt_Voucher(GARRERIAMain ftsmain, VoucherManager manager, string filename, int numberblank, string pr_detail_name, string bank_account, string bank_name, string bank_branch, bool groupprinting, string bank_name_orig, string bank_account_org)
            : base(ftsmain, manager, null, ((Voucher_Detail)manager.ObjectList[1]).TableName, filename, numberblank)
        {
            this.mGroupPrinting = groupprinting;

            InitializeComponent();
            this.prdetailname = pr_detail_name;
            this.bankaccount = bank_account;
            this.bankname = bank_name;
            this.bankorganization = bank_branch;
            this.banknameorig = bank_name_orig;
            this.bankaccountorig = bank_account_org;
            this.SetDataSource();
            this.SetParameter();
        }


		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion

		public override void SetDataSource()
		{
			// A fresh DataSet on each call replaces any earlier tables.
			this.DataSet = new DataSet();
			
			// Detail
			DataTable table_detail = ((Voucher_Detail) this.ManagerBase.ObjectList[1]).DataTable.Clone();

			// This name must match the DataMember set at the end of the method.
			table_detail.TableName = "Rpt_Voucher";
			this.DataSet.Tables.Add(table_detail);

			// Check
			DataTable table_check = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand("select * from VOUCHER_CHECK WHERE 1=0"),"Voucher_Check");
			foreach(DataRow row_detail in ((Voucher_Detail) ManagerBase.ObjectList[1]).DataTable.Rows)
			{
				// A DataRow belongs to one table, so each check row is copied through ItemArray
				// into a new row.
				foreach(DataRow row_check in LoadVoucher_Check(row_detail).Rows)
				{
					DataRow row = table_check.NewRow();
					row.ItemArray = row_check.ItemArray;
					table_check.Rows.Add(row);
				}
                if (mGroupPrinting)
                {
                    // Searches only rows already copied into table_detail. For example, details
                    // with accounts A/B for 100, A/B for 50 and A/C for 30 give two rows: A/B with
                    // 150 and A/C with 30.
                    DataView view_filter = new DataView(table_detail, "ACCOUNT_ID_DEBIT='" + row_detail["ACCOUNT_ID_DEBIT"] + "' AND ACCOUNT_ID_CREDIT='" + row_detail["ACCOUNT_ID_CREDIT"] + "'", "", DataViewRowState.CurrentRows);
                    if (view_filter.Count == 0)
                    {                        
                        DataRow row = table_detail.NewRow();
                        // The first row for an account pair keeps all its own column values; later
                        // rows add only their amounts.
                        row.ItemArray = (object[])row_detail.ItemArray.Clone();
                        table_detail.Rows.Add(row);                        
                    }
                    else
                    {
                        // AMOUNT and AMOUNT_ORIG must hold decimals; a null value makes the cast
                        // throw.
                        view_filter[0].Row["AMOUNT"] = (Decimal)view_filter[0].Row["AMOUNT"] + (Decimal)row_detail["AMOUNT"];
                        view_filter[0].Row["AMOUNT_ORIG"] = (Decimal)view_filter[0].Row["AMOUNT_ORIG"] + (Decimal)row_detail["AMOUNT_ORIG"];
                        view_filter[0].Row.EndEdit();                        
                    }
                }
                else
                {
                     DataRow row = table_detail.NewRow();
                     row.ItemArray = (object[])row_detail.ItemArray.Clone();
                     table_detail.Rows.Add(row);
                }
			}

            // Columns are added only when missing. The empty default fills existing rows, so a row
            // whose job is not found keeps an empty name.
            if (table_detail.Columns.IndexOf("JOB_NAME_DEBIT") < 0)
            {
                DataColumn columJobNameDebit = new DataColumn("JOB_NAME_DEBIT", Type.GetType("System.String"));
                columJobNameDebit.DefaultValue = string.Empty;
                table_detail.Columns.Add(columJobNameDebit);
            }
            if (table_detail.Columns.IndexOf("JOB_NAME_CREDIT") < 0)
            {
                DataColumn columJobNameCredit = new DataColumn("JOB_NAME_CREDIT", Type.GetType("System.String"));
                columJobNameCredit.DefaultValue = string.Empty;
                table_detail.Columns.Add(columJobNameCredit);
            }

            foreach (DataRow row in table_detail.Rows)
            {
                // Rows.Find needs a primary key on DM_JOB and returns null when no job matches,
                // leaving the default name.
                DataRow rowDM = ManagerBase.GetDm("DM_JOB").Rows.Find(row["JOB_ID_DEBIT"]);
                if (rowDM != null)
                    row["JOB_NAME_DEBIT"] = rowDM["JOB_NAME"];
                rowDM = ManagerBase.GetDm("DM_JOB").Rows.Find(row["JOB_ID_CREDIT"]);
                if (rowDM != null)
                    row["JOB_NAME_CREDIT"] = rowDM["JOB_NAME"];
            }
            // Marks the merged and added rows as unchanged, so the report table holds no pending
            // edits.
            table_detail.AcceptChanges();

			this.DataSet.Tables.Add(table_check);
			
			this.DataSource = this.DataSet;
			this.DataMember = "Rpt_Voucher";
		}

		/// <summary>
		/// Row lookups and rounding settings are computed before the switch for every name, so any
		/// call needs at least one header row and one detail row.
		/// </summary>
		protected override string GetParameter(string paraname)
		{
			// Both system variables must be boxed ints for these casts to succeed.
			int roundAmount = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
			int roundAmountOrig = (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
			VoucherManager _manager = (VoucherManager) this.ManagerBase;
			DataRow row_detail=null;
			
			// Only the first detail row is consulted; its debit-side PR detail is used when set,
			// else its credit side.
			if (_manager.ObjectList[1].DataTable.Rows[0]["PR_DETAIL_ID_DEBIT"].ToString() != string.Empty)
			{
				row_detail = ObjectBase.GetRowByID(this.GARRERIAMain,"DM_PR_DETAIL","PR_DETAIL_ID", _manager.ObjectList[1].DataTable.Rows[0]["PR_DETAIL_ID_DEBIT"].ToString() );
			}
			else
			{
				row_detail= ObjectBase.GetRowByID(this.GARRERIAMain,"DM_PR_DETAIL","PR_DETAIL_ID", _manager.ObjectList[1].DataTable.Rows[0]["PR_DETAIL_ID_CREDIT"].ToString() );
			}

            // The company bank fields below come from the DM_ACCOUNT row of the header's
            // ACCOUNT_ID; rowAccount is null when no account matches.
            DataRow rowAccount = _manager.GetDm("DM_ACCOUNT").Rows.Find(_manager.voucher.DataTable.Rows[0]["ACCOUNT_ID"]);

			switch (paraname)
			{
				case "COMPANY_NAME":
					return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_NAME").ToString().Trim();
				case "COMPANY_ADDRESS":
					return this.GARRERIAMain.SystemVars.GetSystemVar("COMPANY_ADDRESS").ToString();
				case "ORGANIZATION_ID":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["ORGANIZATION_ID"].ToString();
				case "TRAN_NO":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["TRAN_NO"].ToString();
				case "REFERENCE_NO":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["REFERENCE_NO"].ToString();
				case "CONTACT_PERSON":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["CONTACT_PERSON"].ToString();
				case "ADDRESS":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["ADDRESS"].ToString();
				case "TRAN_DATE":
					// TRAN_DATE must be a DateTime; a null value makes the cast throw.
					return Functions.ConvertDateToString((DateTime)_manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"]);
				case "STRING_TRAN_DATE":
					DateTime date = (DateTime)_manager.ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
					// Day and month are padded to two digits, so day 5 of month 3 yields the
					// localized day word, "05", the month word, "03", the year word, then the
					// year.
					return this.GARRERIAMain.MsgManager.Localize("MSG_DAY") + " "  + date.Day.ToString().PadLeft(2,'0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_MONTH") + " " + date.Month.ToString().PadLeft(2,'0') + " " + this.GARRERIAMain.MsgManager.Localize("MSG_YEAR") + " " + date.Year.ToString();

				case "COMMENTS":
                    // Empty header comments fall back to the first detail row's DESCRIPTION.
                    if (((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString() != "")
						return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["COMMENTS"].ToString();
					else
						return ((Voucher_Detail)_manager.ObjectList[1]).DataTable.Rows[0]["DESCRIPTION"].ToString();

				case "CONTRACT_NO":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["CONTRACT_NO"].ToString();
				case "CONTRACT_DATE":
					return Functions.ConvertDateToString((DateTime)_manager.ObjectList[0].DataTable.Rows[0]["CONTRACT_DATE"]);
				case "ACCOUNT_ID":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["ACCOUNT_ID"].ToString();
				case "CURRENCY_ID":
                    return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString();
                case "EXCHANGE_RATE":
                    // Returns the largest detail EXCHANGE_RATE. Rates 1.5 and 2.0 give 2.0; with
                    // no detail rows, or only negative rates, the result stays 0.
                    decimal exchangrate = 0;
                    foreach (DataRow drCN in ((Voucher_Detail)_manager.ObjectList[1]).DataTable.Rows)
                    {
                        if (exchangrate < (decimal)drCN["EXCHANGE_RATE"])
                        {
                            exchangrate = (decimal)drCN["EXCHANGE_RATE"];
                        }
                    }
                    return ConvertToString(exchangrate);
				case "AMOUNT":
					return ConvertToString(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT"));
				case "AMOUNT_ORIG":
					return ConvertToString(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT_ORIG"));
				case "AMOUNT_EXTRA":
					return ConvertToString(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"));
				case "STRING_AMOUNT":
					// The words variants pass the summed column with a currency and digit count;
					// the extra amount uses the second currency but the DECIMAL_AMOUNT_ORIG
					// setting.
					return new GARRERIAReadNumberVN().DocRenbevan(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT"),this.GARRERIAMain.MainCurrency, roundAmount);
				case "STRING_AMOUNT_ORIG":
					return new GARRERIAReadNumberVN().DocRenbevan(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT_ORIG"),_manager.ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString(), roundAmountOrig);
				case "STRING_AMOUNT_EXTRA":
					return new GARRERIAReadNumberVN().DocRenbevan(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA"),this.GARRERIAMain.SecondCurrency, roundAmountOrig);
				case "STRING_AMOUNT_EN":
					// The English variants convert the decimal sum to double before calling
					// changeCurrencyToWords.
					return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT")),this.GARRERIAMain.MainCurrency);
				case "STRING_AMOUNT_ORIG_EN":
                    return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT_ORIG")), ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["CURRENCY_ID"].ToString());
				case "STRING_AMOUNT_EXTRA_EN":
					return GARRERIAReadNumber.changeCurrencyToWords(Convert.ToDouble(((Voucher_Detail)_manager.ObjectList[1]).SumColumn("AMOUNT_EXTRA")),this.GARRERIAMain.SecondCurrency);
				case "ATTACHED_DOCUMENTS":
					return ((GARRERIA.AccBusiness.Voucher.Voucher)_manager.ObjectList[0]).DataTable.Rows[0]["ATTACHED_DOCUMENTS"].ToString();
				case "PR_DETAIL_NAME":
					// The order is the stored text, then the looked-up DM_PR_DETAIL row, then an
					// empty string; the three bank cases below use the same order.
					if (this.prdetailname!=string.Empty)
						return this.prdetailname;
					else
						if (row_detail!=null)
							return row_detail["PR_DETAIL_NAME"].ToString();
					return string.Empty;
				case "PR_DETAIL_ID":
					if (row_detail!=null)
						return row_detail["PR_DETAIL_ID"].ToString();
					return string.Empty;
				
				case "BANK_ACCOUNT":
					if (this.bankaccount!=string.Empty)
						return this.bankaccount;
					else
						if (row_detail!=null)
							return row_detail["BANK_ACCOUNT"].ToString();
					return string.Empty;
				case "BANK_NAME":
					if (this.bankname!=string.Empty)
						return this.bankname;
					else
						if (row_detail!=null)
							return row_detail["BANK_NAME"].ToString();
					return string.Empty;
				case "BANK_BRANCH":
					if (this.bankorganization!=string.Empty)
						return this.bankorganization;
					else
						if (row_detail!=null)
							return row_detail["BANK_BRANCH"].ToString();
					return string.Empty;

                case "BANK_NAME_ORIG":
                    // No lookup fallback exists for the original bank fields.
                    if (this.banknameorig != string.Empty)
                        return this.banknameorig;
                    return string.Empty;
                case "BANK_ACCOUNT_ORIG":
                    if (this.bankaccountorig != string.Empty)
                        return this.bankaccountorig;
                    return string.Empty;
                case "COMPANY_BANK_ACCOUNT":
                    if (rowAccount != null)
                        return rowAccount["BANK_ACCOUNT"].ToString();
                    return string.Empty;
                case "COMPANY_BANK_NAME":
                    if (rowAccount != null)
                        return rowAccount["BANK_NAME"].ToString();
                    return string.Empty;
                case "COMPANY_BANK_BRANCH":
                    if (rowAccount != null)
                        return rowAccount["BANK_BRANCH"].ToString();
                    return string.Empty;
                // Any name not handled above returns an empty string rather than failing.
                default:
                    return "";
			}
		}

		/// <summary>
		/// Each name here has a matching case in GetParameter, so adding a parameter needs an entry
		/// in both places.
		/// </summary>
		public override System.Collections.ArrayList GetPrarameterList()
		{
			return new ArrayList{"COMPANY_NAME", 
									"COMPANY_ADDRESS", 
									"ORGANIZATION_ID",
									"TRAN_NO",
									"REFERENCE_NO",
									"CONTACT_PERSON",
									"ADDRESS",
									"TRAN_DATE",
									"STRING_TRAN_DATE",
									"COMMENTS",
									"CONTRACT_NO",
									"CONTRACT_DATE",
									"ACCOUNT_ID",
									"CURRENCY_ID",
									"EXCHANGE_RATE",
									"AMOUNT",							
									"AMOUNT_ORIG",
									"AMOUNT_EXTRA",
									"STRING_AMOUNT",
									"STRING_AMOUNT_ORIG",
									"STRING_AMOUNT_EXTRA",
									"STRING_AMOUNT_EN",
									"STRING_AMOUNT_ORIG_EN",
									"STRING_AMOUNT_EXTRA_EN",
									"ATTACHED_DOCUMENTS",
									"PR_DETAIL_NAME",
									"PR_DETAIL_ID", 
									"BANK_ACCOUNT", 
									"BANK_NAME", 
									"BANK_BRANCH",
                                    "COMPANY_BANK_ACCOUNT",
                                    "COMPANY_BANK_NAME",
                                    "COMPANY_BANK_BRANCH",
									"BANK_NAME_ORIG",
									"BANK_ACCOUNT_ORIG"
			};
		}

		/// <summary>
		/// Picks the check-related account of a detail row and loads its VOUCHER_CHECK rows. The
		/// side stored is the opposite of the account's side: a debit account gets CRD, a credit
		/// account DEB.
		/// </summary>
		private DataTable LoadVoucher_Check(DataRow row_detail)
		{
			string debitAccount = row_detail["ACCOUNT_ID_DEBIT"].ToString();
			string creditAccount = row_detail["ACCOUNT_ID_CREDIT"].ToString();
			string voucherDebitCredit = String.Empty;
			string voucherAccountID = String.Empty;
			string voucherPRDetailID = String.Empty;

			// Tai khoan no
			if (Dm_Account.IsRelated(this.ManagerBase.GetDm("DM_ACCOUNT"), debitAccount, "IS_CHECK"))
			{
				voucherAccountID = debitAccount;			
				voucherDebitCredit = DebitCredit.CRD;

				// The PR detail ID is kept only when the account's balance type differs from DEB;
				// otherwise it stays empty and the load goes by key alone.
				if (Dm_Account.GetBalanceType(this.GARRERIAMain, this.ManagerBase.GetDm("DM_ACCOUNT"), debitAccount) != DebitCredit.DEB)
				{
					voucherPRDetailID = row_detail["PR_DETAIL_ID_DEBIT"].ToString();
				}
			}

			// Tai khoan co
			if (Dm_Account.IsRelated(this.ManagerBase.GetDm("DM_ACCOUNT"), creditAccount, "IS_CHECK"))
			{
				// The credit test runs second, so when both accounts relate to IS_CHECK the credit
				// account, its side and its PR detail setting win.
				voucherAccountID = creditAccount;			
				voucherDebitCredit = DebitCredit.DEB;

				if (Dm_Account.GetBalanceType(this.GARRERIAMain, this.ManagerBase.GetDm("DM_ACCOUNT"), creditAccount) != DebitCredit.CRD)
				{
					voucherPRDetailID = row_detail["PR_DETAIL_ID_CREDIT"].ToString();
				}
			}
			
			Voucher_Check voucher_check = new Voucher_Check(this.GARRERIAMain);
			// PR_KEY must hold a Guid, or the cast throws.
			voucher_check.Fr_key = (Guid) row_detail["PR_KEY"];
			voucher_check.PrDetailId = voucherPRDetailID;
			voucher_check.Is_Clear = true;
			voucher_check.Debit_Credit = voucherDebitCredit;
			voucher_check.AccountID= voucherAccountID;

			// With a PR detail ID, LoadData runs with all the fields set above; without one, only
			// the detail's key is used.
			if (voucherPRDetailID == String.Empty)
			{
				//Nếu prdetailId rỗng thì chỉ cần load theo key là đủ.Bao gồm cả trường hợp debitcrditID rỗng
				voucher_check.LoadDataByFrkey(voucher_check.Fr_key);
			}
			else
			{
				voucher_check.LoadData();
			}
			
			return voucher_check.DataTable;
		}
	}
}
