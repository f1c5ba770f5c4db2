/*
 * Works out payment due dates from a partner's open sales order terms, reads one ledger line into
 * a LedgerObject, and posts exchange-rate adjustments for foreign-currency bank accounts.
 * GetDueDate calls GetCreditDueDays and turns the returned type and day count into a date.
 * RateAdjustmentBank builds net balances per organization, bank and account, and creates one
 * adjustment entry per balance through CreateAdjustmentTransaction. It then calls RemoveAll and
 * Update inside one transaction. The static methods get their database through the GARRERIAMain
 * argument; the instance methods use the mGARRERIAMain field.
 */
using System;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Business;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.AccBusiness.Sale;
namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        #region "GetCreditDueDays"
        /// <summary>
        /// Returns a two-element array: the due date type as a string at index 0 and the due days
        /// as a boxed int at index 1. If no sales order matches, it returns an empty string and 0,
        /// which GetDueDate treats as "due on the posting date".
        /// </summary>
        public static object[] GetCreditDueDays(GARRERIAMain ftsmain, string prdetailid, DateTime date)
        {
            // Takes the most recent (by TRAN_DATE) open order whose approve-to-release window
            // contains the given date. The date is placed into the SQL text by
            // Functions.ParseDate, while the partner id is passed as a parameter.
            string _sql = "select TOP 1 SBO.PAYMENT_TERM_ID,DM_PAYMENT_TERM.DUE_DATE_TYPE,DM_PAYMENT_TERM.DUE_DAYS from SBO INNER JOIN DM_PAYMENT_TERM ON SBO.PAYMENT_TERM_ID=DM_PAYMENT_TERM.PAYMENT_TERM_ID WHERE STATUS = '" + SBOStatus.OPEN + "' AND APPROVE_DATE <= " + Functions.ParseDate(date) + " AND RELEASE_DATE >= " + Functions.ParseDate(date) + " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " ORDER BY TRAN_DATE desc";
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, prdetailid);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "dt");
            if (dt.Rows.Count == 0)
            {
                return new object[] { string.Empty, 0 };
            }
            else
            {
                // The (int) cast unboxes, so DUE_DAYS must come back as a 32-bit integer; a DBNull
                // or another numeric type throws InvalidCastException.
                return new object[] { dt.Rows[0]["DUE_DATE_TYPE"].ToString(), (int)dt.Rows[0]["DUE_DAYS"] };
            }
        }

        /// <summary>
        /// Returns the same two-element shape as GetCreditDueDays, but it reads DM_SBO and also
        /// filters on item class. The query has no ORDER BY, so when several rows match, TOP 1 does
        /// not pick a defined one.
        /// </summary>
        public static object[] GetCreditDueDaysByItemClass(GARRERIAMain ftsmain, string prdetailid, string itemclassid, DateTime date)
        {
            string _sql = "select TOP 1 DM_SBO.PAYMENT_TERM_ID,DM_PAYMENT_TERM.DUE_DATE_TYPE,DM_PAYMENT_TERM.DUE_DAYS from DM_SBO INNER JOIN DM_PAYMENT_TERM ON DM_SBO.PAYMENT_TERM_ID=DM_PAYMENT_TERM.PAYMENT_TERM_ID WHERE STATUS = '" + SBOStatus.OPEN + "' AND APPROVE_DATE <= " + Functions.ParseDate(date) + " AND RELEASE_DATE >= " + Functions.ParseDate(date) + " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND ITEM_CLASS_ID=" + ftsmain.BuildParameterName("ITEM_CLASS_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(_sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, prdetailid);
            ftsmain.DbMain.AddInParameter(cmd, "ITEM_CLASS_ID", DbType.String, itemclassid);
            DataTable dt = ftsmain.DbMain.LoadDataTable(cmd, "dt");
            if (dt.Rows.Count == 0)
            {
                return new object[] { string.Empty, 0 };
            }
            else
            {
                return new object[] { dt.Rows[0]["DUE_DATE_TYPE"].ToString(), (int)dt.Rows[0]["DUE_DAYS"] };
            }
        }

        /// <summary>
        /// Turns the payment term into a due date. A due type that matches none of the four cases
        /// leaves returndate at psdate.
        /// </summary>
        public static DateTime GetDueDate(GARRERIAMain ftsmain, string prdetailid, DateTime psdate)
        {
            object[] loanparams;
            int amount;
            string duetype;
            loanparams = GetCreditDueDays(ftsmain, prdetailid, psdate);
            amount = (int)loanparams[1];
            duetype = loanparams[0].ToString();
            // A zero count returns psdate unchanged whatever the due type is, including the empty
            // type returned when no order was found.
            if (amount == 0)
            {
                return psdate;
            }
            else
            {
                DateTime returndate = psdate;
                if (duetype == DateType.DAY)
                {
                    // Example: 10 Jan plus 30 days gives 9 Feb.
                    returndate = psdate.AddDays(amount);
                }
                else if (duetype == DateType.MONTH)
                {
                    // AddMonths keeps the day where it can and clamps otherwise: 31 Jan plus 1
                    // month gives the last day of February.
                    returndate = psdate.AddMonths(amount);
                }
                else if (duetype == DateType.FIXED_DATE_NEXT_MONTH)
                {
                    DateTime temp = psdate.AddMonths(1);
                    // Here amount is a day of the month, not a count of days. A day past the
                    // following month's length falls on its last day.
                    returndate = new DateTime(temp.Year, temp.Month, Math.Min(amount, DateTime.DaysInMonth(temp.Year, temp.Month)));
                }
                else if (duetype == DateType.FIXED_DATE_THIS_MONTH)
                {
                    // For this type, amount is a target day of the month. If psdate is already on
                    // or past that day, the due date moves to that day of the next month. Example:
                    // 20 Mar with day 15 gives 15 Apr, and 10 Mar with day 15 gives 15 Mar. An
                    // equal day also rolls over, so 15 Mar gives 15 Apr.
                    DateTime temp = psdate;
                    if (temp.Day >= amount)
                    {
                        temp = psdate.AddMonths(1);
                        returndate = new DateTime(temp.Year, temp.Month, Math.Min(amount, DateTime.DaysInMonth(temp.Year, temp.Month)));
                    }
                    else
                    {
                        // Math.Min clamps a day past the month's length. For example, day 31 in
                        // April gives 30 Apr. A negative amount reaches the DateTime constructor
                        // and throws ArgumentOutOfRangeException.
                        returndate = new DateTime(temp.Year, temp.Month, Math.Min(amount, DateTime.DaysInMonth(temp.Year, temp.Month)));
                    }
                }

                return returndate;
            }
        }
        #endregion

        #region "GetObjectInfo"

        /// <summary>
        /// Reads the ledger rows for one detail key, transaction and account, and returns a single
        /// LedgerObject with the amounts netted toward the requested debitcredit side. If no row
        /// matches, it returns a new LedgerObject with its default values. The query runs on the
        /// caller's transaction tran.
        /// </summary>
        public static LedgerObject GetLedgerObject(GARRERIAMain ftsmain, string tranid, object pr_key, string account_id, string account_id_contra, string debitcredit, DbTransaction tran)
        {
            // Selects rows on the requested side with a positive AMOUNT_ORIG, or on the opposite
            // side with a negative AMOUNT_ORIG. Both kinds add to the requested side once their
            // sign is applied below.
            string sql = "select * from ledger_total_view where pr_key_detail = " + ftsmain.BuildParameterName("PR_KEY_DETAIL") + " AND tran_id=" + ftsmain.BuildParameterName("TRAN_ID") + " and ((DEBIT_CREDIT=" + ftsmain.BuildParameterName("DEBIT_CREDIT") + " AND AMOUNT_ORIG > 0) OR (DEBIT_CREDIT <> " + ftsmain.BuildParameterName("DEBIT_CREDIT") + " AND AMOUNT_ORIG < 0)) and account_id=" + ftsmain.BuildParameterName("ACCOUNT_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);
            ftsmain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            ftsmain.DbMain.AddInParameter(cmd, "DEBIT_CREDIT", DbType.String, debitcredit);
            ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
            LedgerObject lobj = new LedgerObject();
            DataTable dt;
            dt = ftsmain.DbMain.LoadDataTable(cmd, "ledger", tran);
            // Each row overwrites the descriptive fields, so the last row's values are kept. Only
            // the three amount fields add up across rows.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                lobj.Pr_Key = (Guid)dt.Rows[i]["pr_key"];
                lobj.Pr_Key_Detail = (Guid)dt.Rows[i]["Pr_Key_Detail"];
                lobj.Pr_Key_Detail = (Guid)dt.Rows[i]["Pr_Key_Detail"];
                lobj.Pos_Shift_Pr_Key = (Guid)dt.Rows[i]["Pos_Shift_Pr_Key"];
                // These direct casts throw InvalidCastException if the view returns DBNull for a
                // column. Vat_Tran_Date is the only column checked for DBNull here.
                lobj.Organization_ID = (string)dt.Rows[i]["Organization_ID"];
                lobj.Tran_ID = (string)dt.Rows[i]["Tran_ID"];
                lobj.Tran_Date = (DateTime)dt.Rows[i]["Tran_Date"];
                lobj.Receive_Date = (DateTime)dt.Rows[i]["Receive_Date"];
                lobj.Tran_No = (string)dt.Rows[i]["Tran_No"];
                lobj.Register_Date = (DateTime)dt.Rows[i]["Register_Date"];
                lobj.Register_No = (string)dt.Rows[i]["Register_No"];
                lobj.Reference_No = (string)dt.Rows[i]["Reference_No"];
                lobj.Reference_Amount = (decimal)dt.Rows[i]["Reference_Amount"];
                lobj.Contract_No = (string)dt.Rows[i]["Contract_No"];
                lobj.Contract_Date = (DateTime)dt.Rows[i]["Contract_Date"];
                lobj.Vat_Tran_No = (string)dt.Rows[i]["Vat_Tran_No"];
                object objTemp;
                objTemp = dt.Rows[0]["Vat_Tran_Date"];
                if ((objTemp != null) && objTemp != DBNull.Value)
                {
                    lobj.Vat_Tran_Date = (DateTime)objTemp;
                }
                else
                {
                    lobj.Vat_Tran_Date = null;
                }
                lobj.Vat_Tran_Serie = (string)dt.Rows[i]["Vat_Tran_Serie"];
                lobj.Payment_Method_Id = (string)dt.Rows[i]["Payment_Method_Id"];
                lobj.Payment_Term_Id = (string)dt.Rows[i]["Payment_Term_Id"];
                lobj.Payment_Date = (DateTime)dt.Rows[i]["Payment_Date"];
                lobj.Contact_Person = (string)dt.Rows[i]["Contact_Person"];
                lobj.Address = (string)dt.Rows[i]["Address"];
                lobj.Comments = (string)dt.Rows[i]["Comments"];
                lobj.Description = (string)dt.Rows[i]["Description"];
                lobj.Description_Uls = (string)dt.Rows[i]["Description_Uls"];
                lobj.Currency_ID = (string)dt.Rows[i]["Currency_ID"];
                lobj.Exchange_Rate = (decimal)dt.Rows[i]["Exchange_Rate"];
                lobj.Exchange_Rate_Extra = (decimal)dt.Rows[i]["Exchange_Rate_Extra"];
                lobj.Exchange_Rate_Cost = (decimal)dt.Rows[i]["Exchange_Rate_Cost"];
                lobj.Amount_Cost = (decimal)dt.Rows[i]["Amount_Cost"];
                lobj.Pr_Detail_ID = (string)dt.Rows[i]["Pr_Detail_ID"];
                lobj.Expense_ID = (string)dt.Rows[i]["Expense_ID"];
                lobj.Bank_ID = (string)dt.Rows[i]["Bank_ID"];
                lobj.Job_ID = (string)dt.Rows[i]["Job_ID"];
                lobj.Chapter_ID = (string)dt.Rows[i]["Chapter_ID"];
                lobj.Capital_Source_ID = (string)dt.Rows[i]["Capital_Source_ID"];
                lobj.Item_ID = (string)dt.Rows[i]["Item_ID"];
                lobj.Item_Op_ID = (string)dt.Rows[i]["Item_Op_ID"];
                lobj.Quantity = (decimal)dt.Rows[0]["Quantity"];
                lobj.Unit_Price = (decimal)dt.Rows[i]["Unit_Price"];
                lobj.Unit_Price_Orig = (decimal)dt.Rows[i]["Unit_Price_Orig"];
                // Rows on the requested side add their amounts as they are, while rows on the
                // other side add them negated. Example: for DEB, a DEB row of 100 and a CRD row of
                // -20 give Amount = 100 + 20 = 120.
                if (dt.Rows[i]["DEBIT_CREDIT"].ToString() == debitcredit)
                {
                    lobj.Amount += (decimal)dt.Rows[i]["amount"];
                    lobj.Amount_Orig += (decimal)dt.Rows[i]["amount_orig"];
                    lobj.Amount_Extra += (decimal)dt.Rows[i]["Amount_Extra"];
                }
                else
                {
                    lobj.Amount += ((decimal)dt.Rows[i]["amount"]) * -1;
                    lobj.Amount_Orig += ((decimal)dt.Rows[i]["amount_orig"]) * -1;
                    lobj.Amount_Extra += ((decimal)dt.Rows[i]["Amount_Extra"]) * -1;
                }
                lobj.Debit_Credit = (string)dt.Rows[i]["Debit_Credit"];
                lobj.Account_ID = (string)dt.Rows[i]["ACCOUNT_ID"];
                lobj.Is_Product_Cost = (short)dt.Rows[i]["IS_PRODUCT_COST"];

                // Each text field fills from the other when it is empty. Comments is checked
                // first, so when only Description has text, both end up equal; when both are
                // empty, both stay empty.
                if (lobj.Comments == string.Empty)
                {
                    lobj.Comments = lobj.Description;
                }
                if (lobj.Description == string.Empty)
                {
                    lobj.Description = lobj.Comments;
                }
            }
            return lobj;
        }
        #endregion

        #region "CALC RATE"
        /// <summary>
        /// Revalues the balances of accounts starting with accountid in currency currencyid at the
        /// given rates, up to dataperiod.DayEnd. It writes one adjustment per organization, bank
        /// and account, under the transaction id read from system variable TRAN_ID_CLTGCN, dated
        /// DayEnd, with adjaccountid as the other side.
        /// </summary>
        public void RateAdjustmentBank(ReportPeriod dataperiod,
            string accountid,
            string bankid,
            string adjaccountid,
            string currencyid,
            decimal exchangerate, decimal exchangerateextra)
        {
            string tranid = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCN").ToString();
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, mGARRERIAMain.UserInfo.OrganizationID);
            // The always-true filter keeps the SQL valid when no bank is given. The BANK_ID
            // parameter is added to each command only in the same case that puts it into the SQL.
            string bankFilter = " AND 1=1 ";
            if (bankid != string.Empty)
            {
                bankFilter = " AND BANK_ID=" + mGARRERIAMain.BuildParameterName("BANK_ID") + " ";
            }
            DataSet ds = new DataSet();
            // This is the first of four queries, all loaded into the same "ps" table. The first
            // two read opening balances from BALANCE_VIEW up to the start of the current year, and
            // the last two read movements from LEDGER_SUMMARY_VIEW. Debit sums stay positive and
            // credit sums are negated, so adding them gives a net debit balance.
            string sql = "select ORGANIZATION_ID,BANK_ID,ACCOUNT_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
            " FROM BALANCE_VIEW " +
            "WHERE DEBIT_CREDIT='DEB' " +
            "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
            "and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " " +
            "AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayStartOfCurrentYear) + " " +
            "and " + organizationfilter + bankFilter +
            " group by ORGANIZATION_ID,BANK_ID,ACCOUNT_ID";

            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            // The trailing % turns LIKE into a prefix match. For example, "112" matches accounts
            // 1121 and 1122.
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            if (bankid != string.Empty)
            {
                mGARRERIAMain.DbMain.AddInParameter(cmd, "BANK_ID", DbType.String, bankid);
            }
            
            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "ps");

            sql = "select ORGANIZATION_ID,BANK_ID,ACCOUNT_ID, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
            "FROM BALANCE_VIEW " +
            "WHERE DEBIT_CREDIT='CRD' " +
            "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
            "and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " " +
            "AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayStartOfCurrentYear) + " " +
            "and " + organizationfilter + bankFilter +
            " group by ORGANIZATION_ID,BANK_ID,ACCOUNT_ID";

            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            if (bankid != string.Empty)
            {
                mGARRERIAMain.DbMain.AddInParameter(cmd, "BANK_ID", DbType.String, bankid);
            }

            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "ps");
            // Excludes entries with the adjustment transaction id that are dated exactly DayEnd.
            // An adjustment already posted for this date is therefore not counted in the balance
            // that is being revalued again.
            sql = "select ORGANIZATION_ID,BANK_ID,ACCOUNT_ID, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
            "FROM LEDGER_SUMMARY_VIEW " +
            "WHERE DEBIT_CREDIT='DEB' " +
            "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
            "and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " " +
            "AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " " +
            "AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " " +
            "AND (TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " " +
            "OR (TRAN_ID = " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " " +
            "AND TRAN_DATE <> " + Functions.ParseDate(dataperiod.DayEnd) + ")) " +
            "and " + organizationfilter + bankFilter +
            " group by ORGANIZATION_ID,BANK_ID,ACCOUNT_ID ";

            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            if (bankid != string.Empty)
            {
                mGARRERIAMain.DbMain.AddInParameter(cmd, "BANK_ID", DbType.String, bankid);
            }

            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "ps");

            sql = "select ORGANIZATION_ID,BANK_ID,ACCOUNT_ID, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
            "FROM LEDGER_SUMMARY_VIEW " +
            "WHERE DEBIT_CREDIT='CRD' " +
            "AND ACCOUNT_ID LIKE " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " " +
            "and CURRENCY_ID = " + mGARRERIAMain.BuildParameterName("CURRENCY_ID") + " " +
            "AND TRAN_DATE >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " " +
            "AND TRAN_DATE <= " + Functions.ParseDate(dataperiod.DayEnd) + " " +
            "AND (TRAN_ID <> " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " " +
            "OR (TRAN_ID = " + mGARRERIAMain.BuildParameterName("TRAN_ID") + " " +
            "AND TRAN_DATE <> " + Functions.ParseDate(dataperiod.DayEnd) + ")) " +
            "and " + organizationfilter + bankFilter +
            " group by ORGANIZATION_ID,BANK_ID,ACCOUNT_ID ";

            cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "CURRENCY_ID", DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountid + "%");
            if (bankid != string.Empty)
            {
                mGARRERIAMain.DbMain.AddInParameter(cmd, "BANK_ID", DbType.String, bankid);
            }

            mGARRERIAMain.DbMain.LoadDataSet(cmd, ds, "ps");

            // Merges the four result sets, which can hold up to four rows per key, into one row
            // per organization, bank and account. The three amount columns are summed.
            Functions.GroupTable(ds, "ps", "ps", "ORGANIZATION_ID,BANK_ID,ACCOUNT_ID", "AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA");
            foreach (DataRow row in ds.Tables["ps"].Rows)
            {
                // The adjustment is the original-currency balance revalued at exchangerate, minus
                // the booked base amount. For example, if GetAmount gives 25,000 for 1,000 at rate
                // 25 and AMOUNT is 24,000, the adjustment is 1,000.
                decimal amountadjustment = Functions.GetAmount(mGARRERIAMain, (decimal)row["AMOUNT_ORIG"], exchangerate) - (decimal)row["AMOUNT"];

                decimal amountadjustmentextra = Functions.GetAmountExtra(mGARRERIAMain, currencyid, row["AMOUNT_ORIG"], amountadjustment, exchangerateextra);
                string debitcredit;
                // A positive difference is posted as DEB. A negative or zero difference takes the
                // else branch, is posted as CRD, and has its sign flipped, so the amounts passed
                // on are never negative.
                if (amountadjustment > 0)
                {
                    debitcredit = DebitCredit.DEB;
                    CreateAdjustmentTransaction(tranid, row["organization_id"].ToString(), row["BANK_ID"].ToString(), row["account_id"].ToString(), string.Empty, adjaccountid, currencyid, dataperiod.DayEnd,
                            debitcredit, amountadjustment, amountadjustmentextra, exchangerate, exchangerateextra);
                }
                else
                {
                    debitcredit = DebitCredit.CRD;
                    CreateAdjustmentTransaction(tranid, row["organization_id"].ToString(), row["BANK_ID"].ToString(), row["account_id"].ToString(), string.Empty, adjaccountid, currencyid, dataperiod.DayEnd,
                        debitcredit, amountadjustment * -1, amountadjustmentextra * -1, exchangerate, exchangerateextra);
                }
            }
            //update ledger
            DbTransaction tran = null;
            try
            {
                // Only in online mode is a connection opened and a DbTransaction started. In the
                // other mode, tran stays null and the transaction is handled inside DbMain through
                // BeginTransactionOnline and CommitTransactionOnline.
                using (DbConnection connection = mGARRERIAMain.DbMain.CreateConnection())
                {
                    if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.Online)
                    {
                        connection.Open();
                        tran = connection.BeginTransaction();
                    }
                    else
                    {
                        mGARRERIAMain.DbMain.BeginTransactionOnline();
                    }
                    // RemoveAll is given the adjustment transaction id, DayEnd and the account
                    // prefix, plus the bank when one was given. It runs before Update on the same
                    // transaction, so both take part in a single commit.
                    if (bankid == string.Empty)
                    {
                        RemoveAll(mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCN").ToString(), dataperiod.DayEnd, accountid, tran);
                    }
                    else
                    {
                        RemoveAll(mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCN").ToString(), dataperiod.DayEnd, accountid, bankid, tran);
                    }
                    Update(tran);

                    if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.Online)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        mGARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception)
            {
                // A failure inside the rollback attempt is swallowed, so that throw rethrows the
                // original exception with its stack trace kept.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {

                }
                throw;
            }

        }
        #endregion

        #region ""

        /// <summary>
        /// Runs the AUTOCLAUSE stored procedure for the given date range. The two dates are
        /// formatted into the SQL text by Functions.ParseDate, and nothing is returned to the
        /// caller.
        /// </summary>
        public void AutoClause(DateTime day_start, DateTime day_end)
        {
            // The command is executed without a transaction argument, so it is not part of any
            // transaction opened in this class.
            string sql = "EXEC AUTOCLAUSE " + Functions.ParseDate(day_start) + "," + Functions.ParseDate(day_end);
            mGARRERIAMain.DbMain.ExecuteNonQuery(mGARRERIAMain.DbMain.GetSqlStringCommand(sql));
        }
        #endregion
    }
}
