/*
 * Computes account balances from the ledger views and posts exchange-rate revaluation entries.
 * GetPRAccountBalanceByOrg and RateAdjustment both stack four query results into one DataSet
 * table: opening debits, opening credits negated, period debits, and period credits negated. They
 * then group that table so each key nets to a single signed balance. GetSubAccount turns an
 * account into an SQL IN list of itself and its descendants, building the text in the instance
 * field result through the recursive GetSubAccount1. RateAdjustment builds one adjustment per
 * organization and account, then calls RemoveAll and Update inside one transaction.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// Returns six totals for an account and its sub-accounts (from GetSubAccount) up to, but
        /// not including, todate. Per-key net balances are split into debit-side and credit-side
        /// sums. Each load adds its rows to the same table, so after grouping a row's AMOUNT is
        /// debits minus credits across the opening balance and the period movements.
        /// </summary>
        public decimal[] GetPRAccountBalanceByOrg(string organizationid, string account_id, string currencyid,  string filter, DateTime todate)
        {
            // Both organizationFilter and filter are pasted into the WHERE clause as raw SQL, so
            // each must be a complete predicate; an empty filter would leave a dangling AND.
            string organizationFilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationid);
            DataSet ds = new DataSet();
            // A null currencyid is not equal to string.Empty, so it takes this branch and binds an
            // empty string as the currency; only an exact empty string skips the currency
            // condition.
            if (currencyid != string.Empty)
            {
                // Opening balances are read only from rows dated exactly DayStartOfFirstYear; the
                // credit query below multiplies by -1 so credits subtract when the rows are
                // summed.
                string strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID=" + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid ?? string.Empty);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "tmp");

                strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID=" + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid ?? string.Empty);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "tmp");

                // Movements use a half-open range, from DayStartOfFirstYear inclusive to todate
                // exclusive, so a call with todate D gives the balance at the start of D.
                strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID=" + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid ?? string.Empty);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "tmp");

                strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID=" + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid ?? string.Empty);
                mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "tmp");
            }
            else
            {
                // Without a currency condition, rows of every currency are loaded, and the later
                // grouping adds their amounts together regardless of currency.
                string strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strsql), ds, "tmp");

                strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id)  + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strsql), ds, "tmp");

                strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id)+ " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strsql), ds, "tmp");

                strsql = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id)  + " AND " + organizationFilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strsql), ds, "tmp");
            }

            // The table was loaded as "tmp"; the DataSet table lookup falls back to a
            // case-insensitive match, so "TMP" finds it. Blanking PR_DETAIL_ID for accounts that
            // are not related to IS_PR_DETAIL makes their detail rows merge into one key during
            // grouping.
            foreach (DataRow dr in ds.Tables["TMP"].Rows)
            {
                if (!Dm_Account.IsRelated(mGARRERIAMain, mDmAccount, dr["ACCOUNT_ID"].ToString(), "IS_PR_DETAIL"))
                {
                    dr["PR_DETAIL_ID"] = string.Empty;
                }
            }

            // The group key leaves out CURRENCY_ID, so amounts in different currencies for the
            // same organization, account and detail are summed into one row.
            Functions.GroupTable(ds, "TMP", "TMP", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");

            decimal dAmount;
            decimal dAmountExtra;
            decimal dAmountOrig;
            decimal dAmountCrd;
            decimal dAmountOrigCrd;
            decimal dAmountExtraCrd;
            dAmount = 0;
            dAmountExtra = 0;
            dAmountOrig = 0;
            dAmountCrd = 0;
            dAmountOrigCrd = 0;
            dAmountExtraCrd = 0;
            foreach (DataRow drTmp in ds.Tables["tmp"].Rows)
            {
                // Each grouped row is classed by the sign of its net AMOUNT, and a zero goes to
                // the credit side as a zero addition. AMOUNT_EXTRA is classed by its own sign. For
                // example, AMOUNT 500, ORIG 20, EXTRA -3 adds 500 to dAmount, 20 to dAmountOrig
                // and 3 to dAmountExtraCrd. AMOUNT -200, ORIG -8, EXTRA 1 adds 200 to dAmountCrd,
                // 8 to dAmountOrigCrd and 1 to dAmountExtra.
                if ((decimal)drTmp["AMOUNT"] > 0)
                {
                    dAmount += (decimal)drTmp["AMOUNT"];
                    dAmountOrig += (decimal)drTmp["AMOUNT_ORIG"];
                    if ((decimal)drTmp["AMOUNT_EXTRA"] > 0)
                        dAmountExtra += (decimal)drTmp["AMOUNT_EXTRA"];
                    else
                        dAmountExtraCrd += (decimal)drTmp["AMOUNT_EXTRA"] * -1;
                }
                else
                {
                    dAmountCrd += (decimal)drTmp["AMOUNT"] * -1;
                    dAmountOrigCrd += (decimal)drTmp["AMOUNT_ORIG"] * -1;
                    if ((decimal)drTmp["AMOUNT_EXTRA"] > 0)
                        dAmountExtra += (decimal)drTmp["AMOUNT_EXTRA"];
                    else
                        dAmountExtraCrd += (decimal)drTmp["AMOUNT_EXTRA"] * -1;
                }
            }
            Functions.ClearDataSet(ds);

            // Order is debit amount, debit original, debit extra, then credit amount, credit
            // original, credit extra; credit values are returned as positive numbers.
            return new decimal[] { dAmount, dAmountOrig, dAmountExtra, dAmountCrd, dAmountOrigCrd, dAmountExtraCrd };
        }

        /// <summary>
        /// Builds an IN list such as ('131','1311','13111','1312') when 131 has children 1311 and
        /// 1312 and 1311 has child 13111. Children are appended depth-first through GetSubAccount1.
        /// Each call runs one query per account in the tree.
        /// </summary>
        public string GetSubAccount(string account_id)
        {
            // Assigning result here discards text left by any earlier call; GetSubAccount1 only
            // appends to it, so it depends on this reset happening first.
            result = "('" + EscapeSqlLiteral(account_id) + "'";
            GetSubAccount1(account_id);
            return result + ")";
        }

        private void GetSubAccount1(string account_id)
        {
            // Rows whose ACCOUNT_ID equals the parent are excluded; an account listed as its own
            // parent would otherwise recurse into itself without end.
            string strsql = "select account_id from dm_account where parent_account_id=" + mGARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND ACCOUNT_ID <> " + mGARRERIAMain.BuildParameterName("ACCOUNT_ID");
            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "ACCOUNT_ID", DbType.String, account_id ?? string.Empty);
            foreach (DataRow dr in mGARRERIAMain.DbMain.LoadDataTable(dbCommand, "DM_ACCOUNT").Rows)
            {
                result += ",'" + EscapeSqlLiteral(dr["ACCOUNT_ID"].ToString()) + "'";
                // The recursion descends into each child before moving to the next sibling, so
                // descendants follow their parent in the list.
                GetSubAccount1(dr["ACCOUNT_ID"].ToString());
            }
        }

        /// <summary>
        /// Doubling each single quote lets the value sit inside a quoted SQL literal, so A'B
        /// becomes A''B; null stays null, which concatenation then treats as empty.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Sums booked rows (IS_BOOKED=1) on one debit/credit side and returns amount, original
        /// amount, extra amount and quantity. The current user's organization filter is applied,
        /// and filterstring is pasted in as a raw predicate.
        /// </summary>
        public decimal[] GetAccumulation(string debitcredit, string filterstring, DateTime fromdate, DateTime todate)
        {
            DataSet ds = new DataSet();
            string filterorganization = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, mGARRERIAMain.UserInfo.OrganizationID);

            // Unlike GetPRAccountBalanceByOrg, both date bounds here are inclusive. There is no
            // GROUP BY, so the query yields one row.
            string strsql = "select SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA,SUM(QUANTITY) AS QUANTITY  from LEDGER_SUMMARY_VIEW WHERE IS_BOOKED=1 AND DEBIT_CREDIT=" + mGARRERIAMain.BuildParameterName("DEBIT_CREDIT") + " AND TRAN_DATE >= " + fromdate.ParseDate() + " AND TRAN_DATE <= " + todate.ParseDate() + " and " + filterstring + " and " + filterorganization;

            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, "DEBIT_CREDIT", DbType.String, debitcredit ?? string.Empty);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "BALANCE");

            decimal amount;
            amount = 0;
            decimal amountorig;
            amountorig = 0;
            decimal amountextra;
            amountextra = 0;
            decimal quantity;
            quantity = 0;

            foreach (DataRow dr in ds.Tables["BALANCE"].Rows)
            {
                // SUM over no matching rows gives NULL, which arrives as DBNull; skipping it
                // leaves that total at 0.
                if (dr[BalanceView.AMOUNT] != null && dr[BalanceView.AMOUNT] != DBNull.Value)
                    amount += (decimal)dr[BalanceView.AMOUNT];
                if (dr[BalanceView.AMOUNT_ORIG] != null && dr[BalanceView.AMOUNT_ORIG] != DBNull.Value)
                    amountorig += (decimal)dr[BalanceView.AMOUNT_ORIG];
                if (dr[BalanceView.AMOUNT_EXTRA] != null && dr[BalanceView.AMOUNT_EXTRA] != DBNull.Value)
                    amountextra += (decimal)dr[BalanceView.AMOUNT_EXTRA];
                if (dr[BalanceView.QUANTITY] != null && dr[BalanceView.QUANTITY] != DBNull.Value)
                    quantity += (decimal)dr[BalanceView.QUANTITY];
            }
            Functions.ClearDataSet(ds);
            return new decimal[] { amount, amountorig, amountextra, quantity };
        }

        /// <summary>
        /// Revalues foreign-currency balances of accounts whose ID starts with accountid at the
        /// given rate. For each organization and account, an adjustment entry dated
        /// dataperiod.DayEnd is created against adjaccountid for the difference between revalued
        /// and booked amounts.
        /// </summary>
        public void RateAdjustment(ReportPeriod dataperiod, string accountid, string adjaccountid, string currencyid, decimal exchangerate, decimal exchangerateextra)
        {
            // This system variable is the transaction ID used for the adjustments created here,
            // and for excluding and removing earlier ones.
            string tranidcltgcn = mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCN").ToString();

            string filterorganization = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, mGARRERIAMain.UserInfo.OrganizationID);

            // dieu chinh so du dau ky
            DataSet ds = new DataSet();
            string strsql = "select ORGANIZATION_ID,ACCOUNT_ID, SUM(" + BalanceView.AMOUNT + ") AS " + BalanceView.AMOUNT + ", SUM(" + BalanceView.AMOUNT_ORIG + ") AS " + BalanceView.AMOUNT_ORIG + ", SUM(" + BalanceView.AMOUNT_EXTRA + ") AS " + BalanceView.AMOUNT_EXTRA + "  FROM " + BalanceView._BALANCEVIEW + " WHERE " + MasterData.DEBIT_CREDIT + "='DEB' AND " + BalanceView.ACCOUNT_ID + " LIKE " + mGARRERIAMain.BuildParameterName(BalanceView.ACCOUNT_ID) + " and " + MasterData.CURRENCY_ID + " = " + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + BalanceView.TRAN_DATE + " <= " + dataperiod.DayStartOfCurrentYear.ParseDate() + " and " + filterorganization + " group by ORGANIZATION_ID,ACCOUNT_ID";

            DbCommand dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            // The trailing % makes LIKE a prefix match, so sub-accounts are found by code prefix
            // rather than through the parent tree used by GetSubAccount.
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, BalanceView.ACCOUNT_ID, DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "ps");

            strsql = "select ORGANIZATION_ID,ACCOUNT_ID, SUM(" + BalanceView.AMOUNT + " * (-1)) AS " + BalanceView.AMOUNT + ", SUM(" + BalanceView.AMOUNT_ORIG + " * (-1)) AS " + BalanceView.AMOUNT_ORIG + ", SUM(" + BalanceView.AMOUNT_EXTRA + " * (-1)) AS " + BalanceView.AMOUNT_EXTRA + "  FROM " + BalanceView._BALANCEVIEW + " WHERE " + MasterData.DEBIT_CREDIT + "='CRD' AND " + BalanceView.ACCOUNT_ID + " LIKE " + mGARRERIAMain.BuildParameterName(BalanceView.ACCOUNT_ID) + " and " + MasterData.CURRENCY_ID + " = " + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + BalanceView.TRAN_DATE + " <= " + dataperiod.DayStartOfCurrentYear.ParseDate() + " and " + filterorganization + " group by ORGANIZATION_ID,ACCOUNT_ID";

            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, BalanceView.ACCOUNT_ID, DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "ps");

            // The TRAN_ID condition drops only the adjustment transaction's rows dated exactly
            // DayEnd. Adjustments from earlier dates stay in the balance, while a rerun for the
            // same period ignores the entries it is about to replace.
            strsql = "select ORGANIZATION_ID,ACCOUNT_ID, SUM(" + BalanceView.AMOUNT + ") AS " + BalanceView.AMOUNT + ", SUM(" + BalanceView.AMOUNT_ORIG + ") AS " + BalanceView.AMOUNT_ORIG + ", SUM(" + BalanceView.AMOUNT_EXTRA + ") AS " + BalanceView.AMOUNT_EXTRA + "  FROM " + LedgerSummaryView._LEDGERSUMMARYVIEW + " WHERE " + MasterData.DEBIT_CREDIT + "='DEB' AND " + BalanceView.ACCOUNT_ID + " LIKE " + mGARRERIAMain.BuildParameterName(BalanceView.ACCOUNT_ID) + " and " + MasterData.CURRENCY_ID + " = " + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + LedgerSummaryView.TRAN_DATE + " >= " + dataperiod.DayStartOfFirstYear.ParseDate() + " AND " + LedgerSummaryView.TRAN_DATE + " <= " + dataperiod.DayEnd.ParseDate() + " AND (" + LedgerSummaryView.TRAN_ID + " <> " + mGARRERIAMain.BuildParameterName(LedgerSummaryView.TRAN_ID) + " OR (" + LedgerSummaryView.TRAN_ID + " = " + mGARRERIAMain.BuildParameterName(LedgerSummaryView.TRAN_ID) + " AND " + LedgerSummaryView.TRAN_DATE + " <> " + dataperiod.DayEnd.ParseDate() + ")) and " + filterorganization + " group by ORGANIZATION_ID,ACCOUNT_ID";

            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, BalanceView.ACCOUNT_ID, DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, LedgerSummaryView.TRAN_ID, DbType.String, tranidcltgcn);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "ps");

            strsql = "select ORGANIZATION_ID,ACCOUNT_ID, SUM(" + BalanceView.AMOUNT + " * (-1)) AS " + BalanceView.AMOUNT + ", SUM(" + BalanceView.AMOUNT_ORIG + " * (-1)) AS " + BalanceView.AMOUNT_ORIG + ", SUM(" + BalanceView.AMOUNT_EXTRA + " * (-1)) AS " + BalanceView.AMOUNT_EXTRA + "  FROM " + LedgerSummaryView._LEDGERSUMMARYVIEW + " WHERE " + MasterData.DEBIT_CREDIT + "='CRD' AND " + BalanceView.ACCOUNT_ID + " LIKE " + mGARRERIAMain.BuildParameterName(BalanceView.ACCOUNT_ID) + " and " + MasterData.CURRENCY_ID + " = " + mGARRERIAMain.BuildParameterName(MasterData.CURRENCY_ID) + " AND " + LedgerSummaryView.TRAN_DATE + " >= " + dataperiod.DayStartOfFirstYear.ParseDate() + " AND " + LedgerSummaryView.TRAN_DATE + " <= " + dataperiod.DayEnd.ParseDate() + " AND (" + LedgerSummaryView.TRAN_ID + " <> " + mGARRERIAMain.BuildParameterName(LedgerSummaryView.TRAN_ID) + " OR (" + LedgerSummaryView.TRAN_ID + " = " + mGARRERIAMain.BuildParameterName(LedgerSummaryView.TRAN_ID) + " AND " + LedgerSummaryView.TRAN_DATE + " <> " + dataperiod.DayEnd.ParseDate() + ")) and " + filterorganization + " group by ORGANIZATION_ID,ACCOUNT_ID";

            dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strsql);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, BalanceView.ACCOUNT_ID, DbType.String, accountid + "%");
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, MasterData.CURRENCY_ID, DbType.String, currencyid);
            mGARRERIAMain.DbMain.AddInParameter(dbCommand, LedgerSummaryView.TRAN_ID, DbType.String, tranidcltgcn);
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand, ds, "ps");

            // Grouping nets the four stacked result sets into one signed row per organization and
            // account.
            Functions.GroupTable(ds, "ps", "ps", "ORGANIZATION_ID,ACCOUNT_ID", "AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA");

            foreach (DataRow dr in ds.Tables["ps"].Rows)
            {
                decimal amount;
                // The difference is the revalued original amount minus the booked local amount. If
                // GetAmount returns 25,000 and AMOUNT is 24,500, amount is 500 and a DEB 500 entry
                // is made. If AMOUNT is 25,200, amount is -200 and a CRD 200 entry follows.
                amount = Functions.GetAmount(mGARRERIAMain, (decimal)dr[BalanceView.AMOUNT_ORIG], exchangerate) - (decimal)dr[BalanceView.AMOUNT];
                decimal amountextra;
                amountextra = Functions.GetAmountExtra(mGARRERIAMain, currencyid, dr[BalanceView.AMOUNT_ORIG], amount, exchangerateextra);
                string debitcredit;

                // A zero difference falls into the credit branch and still creates an entry with
                // zero amounts.
                if (amount > 0)
                {
                    debitcredit = DebitCredit.DEB;
                    CreateAdjustmentTransaction(tranidcltgcn, dr["organization_id"].ToString(), string.Empty, dr["account_id"].ToString(), string.Empty, adjaccountid, currencyid, dataperiod.DayEnd, debitcredit, amount, amountextra, exchangerate, exchangerateextra);
                }
                else
                {
                    debitcredit = DebitCredit.CRD;
                    CreateAdjustmentTransaction(tranidcltgcn, dr["organization_id"].ToString(), string.Empty, dr["account_id"].ToString(), string.Empty, adjaccountid, currencyid, dataperiod.DayEnd, debitcredit, amount * -1, amountextra * -1, exchangerate, exchangerateextra);
                }
            }

            // Adjustment entries are created above, before any transaction; the database writes
            // happen only inside the block below.
            DbTransaction dbTransaction = null;
            try
            {
                using (DbConnection dbConnection = mGARRERIAMain.DbMain.CreateConnection())
                {
                    // In server mode the connection and transaction are opened here. Otherwise the
                    // online transaction is used and dbTransaction stays null, and that null is
                    // what RemoveAll and Update receive.
                    if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.SERVER)
                    {
                        dbConnection.Open();
                        dbTransaction = dbConnection.BeginTransaction();
                    }
                    else
                        mGARRERIAMain.DbMain.BeginTransactionOnline();
                    // xoa nhung so lieu tham chieu cho den ngay phat sinh so du dau ky cltgcn

                    RemoveAll(mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTGCN").ToString(), dataperiod.DayEnd, accountid, dbTransaction);

                    // post data to summary table
                    Update(dbTransaction);

                    // RemoveAll runs before Update in the same transaction, so the removal and the
                    // new postings are committed together.
                    if (mGARRERIAMain.DbMain.WorkingMode == WorkingMode.SERVER)
                        dbTransaction.Commit();
                    else
                        mGARRERIAMain.DbMain.CommitTransactionOnline();
                }
            }
            catch (Exception)
            {
                // Rollback is attempted only when a server-mode transaction was begun; an error
                // from the rollback itself is discarded.
                try
                {
                    if (dbTransaction != null)
                        dbTransaction.Rollback();
                }
                catch (Exception)
                { }
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }
    }
}
