/*
 * Computes opening balances per account and PR detail for an account and its sub-accounts. It runs
 * four aggregate queries and merges their rows in memory. Debit rows count as positive and credit
 * rows as negative, taken from BALANCE_VIEW up to the start of the current year, then from
 * LEDGER_SUMMARY_VIEW between the start of the first year and the requested date. The arguments
 * and the GROUP_PR_BY_ORGANIZATION system variable decide whether organization and currency
 * conditions apply and whether results are split per organization. Every branch appends into one
 * temporary table, which Functions.GroupTable merges before a copy is returned.
 */
using System;
using System.Data;

using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Ledger
{
    /// <summary>
    /// Business login này có thể cài đặt phía server, phía client nên cần thiết khai báo đầy đủ so với Base thì cần bổ sung
    /// Quản lý và xử lý phần liên quan phần số dư sổ cái
    /// </summary>
    public partial class LedgerManager
    {
        #region GetPRAccountBalanceList
        // 1. Lay "he toa PR" so du cuoi nam -> khi xuat phat
        /// <summary>
        /// Lấy số dư theo first và lastdate của PR
        /// </summary>
        /// <param name="organizationid"></param>
        /// <param name="account_id"></param>
        /// <param name="currencyid"></param>
        /// <param name="todate"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable GetPRAccountBalanceList(string organizationid, string account_id, string currencyid, DateTime todate, string filter)
        {
            // Shared container for every branch. Whichever branch runs loads its four queries into
            // the single table named tmp, so debit, credit and movement rows accumulate side by
            // side until the final grouping step.
            DataSet dset = new DataSet();

            // Organization condition text, inserted verbatim after AND, but only in the branches
            // where organizationid is non-empty. The two branches reached with an empty
            // organizationid never add it, so those queries span every organization. A null
            // organizationid is not equal to string.Empty, so it takes the organization branch.
            string fStrOrganizationId = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationid);

            // Doubling single quotes keeps a currency code that contains an apostrophe inside the
            // quoted CURRENCY_ID literal. A null currencyid skips this step and is not equal to
            // string.Empty, so it takes a currency branch, where string concatenation renders it
            // as CURRENCY_ID=''.
            if (currencyid != null)
                currencyid = currencyid.Replace("'", "''");

            // Nếu lock theo tổ chức
            if (organizationid != string.Empty)
            {
                // Nếu lock theo tiền tệ
                if (currencyid != string.Empty)
                {

                    // Nếu nhóm theo từng tổ chức
                    if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                    {
                        // First of four queries: debit rows of BALANCE_VIEW dated on or before the
                        // start of the current year, summed per organization, account and PR
                        // detail. GetSubAccount's text follows IN, so it must be a parenthesized
                        // list. The filter is spliced in after AND, so callers must pass a
                        // non-empty SQL predicate (for example 1=1); otherwise the statement gets
                        // two adjacent ANDs.
                        string sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        // Fills the table named tmp. Each later load in this method uses the same
                        // name, so their rows pile up in one table instead of landing in separate
                        // tables.
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        // Credit rows of the same window, with every amount column negated. Once
                        // merged, a key's debit and credit totals then cancel into one signed net
                        // balance instead of staying as two unsigned figures.
                        sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        // Movement part: debit rows of LEDGER_SUMMARY_VIEW from the start of the
                        // first year (inclusive) up to todate (exclusive). Postings dated exactly
                        // on todate are therefore left out of the balance.
                        sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        // Negated credits of the movement window. Worked example for one key: 1000
                        // debit and 300 credit in BALANCE_VIEW give rows 1000 and -300, and 200
                        // debit and 50 credit in LEDGER_SUMMARY_VIEW give 200 and -50. Once
                        // merged, AMOUNT becomes 1000 - 300 + 200 - 50 = 850, and AMOUNT_EXTRA and
                        // AMOUNT_ORIG follow the same signs.
                        sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        // Fourth and last load of this branch; the table now holds up to four rows
                        // for each organization, account and PR detail key.
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");
                    }

                    // Nếu không nhóm theo từng tổ chức
                    else
                    {
                        // Same four-query pattern, except ORGANIZATION_ID is the constant empty
                        // string and grouping drops it. Rows from every organization matched by
                        // fStrOrganizationId therefore collapse into one key per account and PR
                        // detail. For example, two organizations holding 400 and 100 on the same
                        // key yield a single 500.
                        string sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        // Credits are negated as in the per-organization branch. The constant
                        // ORGANIZATION_ID keeps that column present, so all four result sets share
                        // one shape for the merge.
                        sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        // Movement debits from the start of the first year to before todate, with
                        // organizations collapsed into the empty key.
                        sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");
                    }
                }
                else
                {
                    // Nếu nhóm theo từng tổ chức
                    if ((bool)mGARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                    {
                        // No currency is given here, so the CURRENCY_ID condition is dropped.
                        // Amounts of every currency are summed together per organization, account
                        // and PR detail, which means AMOUNT_ORIG totals span all currencies
                        // present.
                        string sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");
                    }

                    // Nếu không nhóm theo từng tổ chức
                    else
                    {
                        // Neither a currency condition nor a per-organization split: one row per
                        // account and PR detail across all currencies of the organizations
                        // selected by fStrOrganizationId.
                        string sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                        sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                                    + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + fStrOrganizationId + " AND " + filter
                                    + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");
                    }
                }
            }

            // Nếu lock theo tiền tệ
            else if (currencyid != string.Empty)
            {
                // Reached when organizationid is empty but a currency is given. There is no
                // organization condition, and ORGANIZATION_ID is the empty literal whatever
                // GROUP_PR_BY_ORGANIZATION holds, because that system variable is read only inside
                // the organization branch.
                string sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + filter
                            + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + filter
                            + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + filter
                            + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + currencyid + "' AND " + filter
                            + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                // Last currency-filtered load; its rows combine with the other three exactly as in
                // the organization branches.
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");
            }
            else
            {
                // Both organizationid and currencyid are empty, so only the account set, filter
                // and the two date windows restrict the four queries. The result is one row per
                // account and PR detail over every organization and currency.
                string sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter
                            + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter
                            + " AND TRAN_DATE <= " + Functions.ParseDate(mGARRERIAMain.DayStartOfCurrentYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter
                            + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");

                sql1 = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW"
                            + " WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter
                            + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(sql1), dset, "tmp");
            }

            // The loads created tmp, while this call and the lookup below use TMP. DataSet table
            // lookups by name fall back to a case-insensitive match when no exact match exists.
            // GroupTable receives ORGANIZATION_ID, ACCOUNT_ID and PR_DETAIL_ID as key columns and
            // the three amount columns as value columns, so the up to four rows per key from the
            // queries above can be combined.
            Functions.GroupTable(dset, "TMP", "TMP", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");
            // Copy returns a standalone table holding both schema and data, detached from dset.
            // Callers can change the result without touching the working DataSet built above.
            DataTable result = dset.Tables["TMP"].Copy();
            return result;
        }
        #endregion
    }
}
