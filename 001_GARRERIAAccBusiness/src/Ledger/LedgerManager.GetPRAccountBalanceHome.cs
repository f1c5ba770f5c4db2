/*
 * Computes the debit and credit balances of an account and its sub-accounts as of a given date,
 * and returns them as a two-element array. Opening balances dated at the first-year start date
 * come from BALANCE_VIEW. Movements from that date up to, but not including, todate come from
 * LEDGER_SUMMARY_VIEW. Debits are kept positive and credits negated, and every result set is
 * appended to one temporary table. Which query set runs depends on whether an organization and a
 * currency are given, and on the GROUP_PR_BY_ORGANIZATION system variable. Rows are then netted
 * per organization, account and PR detail, and each net group is counted on the debit or the
 * credit side by its sign.
 */
using System;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Linq;
using GARRERIA.ShareBusiness;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {

        // Lay so du tai khoan den ngay mac dinh la so du han toan nam
        public decimal[] GetPRAccountBalanceHome(string organizationid, string account_id, string currencyid, string filter, DateTime todate)
        {
            // Dm_Organization builds this condition from the organization id. It is spliced into
            // the queries after an AND, and only in the branches where organizationid is
            // non-empty.
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationid);
            DataSet dsTmp = new DataSet();
            // Doubling single quotes lets the currency id sit inside the quoted CURRENCY_ID='...'
            // literal. filter, organizationfilter and the sub-account list are concatenated
            // exactly as given. filter is always placed after an AND, so it must be a complete SQL
            // condition and never empty.
            if (currencyid != null) currencyid = currencyid.Replace("'", "''");

            // An empty organization id means no organization condition at all and a blank
            // ORGANIZATION_ID on every row. Balances of all organizations then net together.
            if (organizationid != string.Empty)
            {
                // A non-empty currency id adds a CURRENCY_ID condition to all four queries. With
                // an empty one, amounts of every currency are summed into the same groups.
                if (currencyid != string.Empty)
                {
                    // The system variable is cast straight to bool. When true, rows keep their
                    // ORGANIZATION_ID, so the same account and PR detail in two organizations stay
                    // separate groups and are classified as debit or credit independently. When
                    // false, the queries select '' as ORGANIZATION_ID and group without it, so
                    // those groups merge.
                    if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                    {
                        // Opening debit balances are the BALANCE_VIEW rows dated exactly at
                        // DayStartOfFirstYear, summed per group and kept positive. Any earlier
                        // history is expected to be carried in these rows, because nothing before
                        // that date is read.
                        string sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from BALANCE_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND CURRENCY_ID='" + currencyid + "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        // Opening credit balances come from the same view, multiplied by -1. After
                        // grouping, an opening debit of 100 and a credit of 30 for one group
                        // therefore net to +70.
                        sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid +
                            "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        // Debit movements run from the first-year start (inclusive) to todate
                        // (exclusive), so transactions dated on todate itself are not counted. The
                        // opening-balance date is included in both views, one by equality and one
                        // by >=.
                        sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_SUMMARY_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND CURRENCY_ID='" + currencyid + "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        // Credit movements cover the same half-open date range and are negated
                        // like the opening credits. Every LoadDataSet call here fills the same
                        // "tmp" table, so the four result sets with identical columns end up
                        // stacked in one table.
                        sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid +
                            "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");
                    }
                    else
                    {
                        // These are the same four queries, but with a literal empty
                        // ORGANIZATION_ID. GROUP BY omits that column because the selected value
                        // is a constant, so rows from every organization allowed by
                        // organizationfilter merge per account and detail.
                        string sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from BALANCE_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND CURRENCY_ID='" + currencyid + "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid +
                            "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_SUMMARY_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND CURRENCY_ID='" + currencyid + "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid +
                            "' AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");
                    }
                }
                else
                {
                    // There is no currency condition here; otherwise this mirrors the currency
                    // branch, again split on GROUP_PR_BY_ORGANIZATION. Amounts in different
                    // currencies are added together as plain numbers.
                    if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                    {
                        string sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from BALANCE_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_SUMMARY_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() +
                            " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");
                    }
                    else
                    {
                        string sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from BALANCE_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_SUMMARY_VIEW " +
                            "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                        sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                            " AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                            " AND " + organizationfilter + " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() +
                            " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");
                    }
                }
            }
            else
            {
                // Without an organization id, organizationfilter is left out and the system
                // variable is not read. Rows always carry a blank ORGANIZATION_ID, so every
                // organization nets together.
                if (currencyid != string.Empty)
                {
                    // The opening debit query is restricted by currency, sub-account list, caller
                    // filter and date only.
                    string sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from BALANCE_VIEW " +
                        "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                        " AND CURRENCY_ID='" + currencyid + "' AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                    sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                        " AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid +
                        "' AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                    sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_SUMMARY_VIEW " +
                        "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                        " AND CURRENCY_ID='" + currencyid + "' AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                    sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                        " AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid +
                        "' AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");
                }
                else
                {
                    // This is the widest case: only the sub-account list, the caller's filter and
                    // the dates limit the rows. The same opening debit, opening credit, debit
                    // movement and credit movement sequence is loaded.
                    string sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from BALANCE_VIEW " +
                        "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                        " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                    sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                        " AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                        " AND " + filter + " AND TRAN_DATE = " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                    sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT from LEDGER_SUMMARY_VIEW " +
                        "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                        " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE <" + todate.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");

                    sqlcmd = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "'" +
                        " AND ACCOUNT_ID IN " + GetSubAccount(account_id) +
                        " AND " + filter + " AND TRAN_DATE >= " + mGARRERIAMain.DayStartOfFirstYear.ParseDate() + " AND TRAN_DATE < " + todate.ParseDate() +
                        " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sqlcmd), dsTmp, "tmp");
                }
            }

            // Xac dinh tai khoan phai thu theo doi tuong nao khong
            foreach (DataRow dr in dsTmp.Tables["TMP"].Rows)
            {
                // When Dm_Account.IsRelated does not report IS_PR_DETAIL for the row's account,
                // the detail id is blanked. All rows of that account then fall into one group and
                // net fully against each other. The "TMP" lookup finds the table loaded as "tmp"
                // because DataSet table names match case-insensitively when only one table fits.
                if (!Dm_Account.IsRelated(mGARRERIAMain, mDmAccount, dr["ACCOUNT_ID"].ToString(), "IS_PR_DETAIL")) dr["PR_DETAIL_ID"] = string.Empty;
            }

            // Cong don so lieu theo nhom
            Functions.GroupTable(dsTmp, "TMP", "TMP", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", "AMOUNT");

            // Xac dinh phat sinh Debit Credit cua tai khoan
            decimal dec_DEB = 0, dec_CRD = 0;
            // After GroupTable, each row holds the net AMOUNT of one organization, account and
            // detail group. For example, detail A with an opening debit of 100 and a credit
            // movement of 30 nets to +70, and detail B nets to -50, giving debit 70 and credit 50.
            // Had the account no PR detail, both would share a blank detail and net to +20, giving
            // debit 20 and credit 0.
            foreach (DataRow dr in dsTmp.Tables["tmp"].Rows)
            {
                // Positive nets go to the debit total. Zero or negative nets go to the credit
                // total with the sign flipped, so a zero group adds nothing and both totals stay
                // non-negative. Debit and credit can both be non-zero because groups are never
                // netted against each other.
                if ((decimal)dr["AMOUNT"] > 0) dec_DEB += (decimal)dr["AMOUNT"];
                else dec_CRD += (decimal)dr["AMOUNT"] * (-1);
            }
            // The working table is cleared once the totals are taken. If no query returned rows,
            // both totals remain 0.
            Functions.ClearDataSet(dsTmp);

            // Index 0 holds the debit total and index 1 the credit total; callers read them by
            // position.
            decimal[] decBalanceArray = new decimal[] { dec_DEB, dec_CRD };
            return decBalanceArray;
        }
    }
}
