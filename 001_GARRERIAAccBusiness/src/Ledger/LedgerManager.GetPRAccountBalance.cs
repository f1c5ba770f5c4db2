/*
 * Computes six debit and credit totals for an account and its sub-accounts, split by PR_DETAIL_ID,
 * from the opening-balance date up to a cut-off date. GetPRAccountBalance picks one of six query
 * sets, based on whether an organization and a currency are given and on the
 * GROUP_PR_BY_ORGANIZATION system variable. Each set runs four SQL queries into one shared "tmp"
 * table: debit and credit opening rows from BALANCE_VIEW, then debit and credit movements from
 * LEDGER_SUMMARY_VIEW, with credits negated. Functions.GroupTable then nets the rows per
 * organization, account and detail. Each net row is classed as debit or credit by the sign of its
 * AMOUNT, and the totals are returned as an array.
 */
using System;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
       
        /// <summary>
        ///  Dầu Kỳ, Phát sinh nợ trong kì, phát sinh có trông kì, ở đây là duy nhất 1 kì nên tính phát sinh
        /// nợ rồi , phát sinh có tính cuối kì (chú ý quy lại giá trị nguyên tệ và ngoại tệ)
        /// </summary>
        public Decimal[] GetPRAccountBalance(string organizationid, 
            string account_id
            , string currencyid, string filter,DateTime todate)
        {
            // The organization condition comes from Dm_Organization and is spliced into the WHERE
            // clause as it is returned; it is only used in the branches where organizationid is
            // not empty.
            String strFilterOrg = Dm_Organization.GetOrganizationFilter(
                mGARRERIAMain, mDmOrganization
                , organizationid);
            // Doubling single quotes keeps the currency code inside its quoted SQL literal, e.g.
            // A'B becomes 'A''B'. A null currencyid becomes an empty string here.
            String strCurrencyId = (currencyid ?? String.Empty).Replace("'", "''");

            // Every query below loads into the table named "tmp" of this one DataSet, so the four
            // result sets of a branch sit in one table for the grouping step.
            DataSet ds = new DataSet();
            // These are the six totals returned at the end; the return line lists their positions.
            Decimal DEBTAMOUNT, CREDITAMOUNT, DEBTEXTRA, CREDITEXTRA,BEGINBALANCEAMOUNT,BEGINBALANCEEXTRA;

            // A null organizationid is not equal to String.Empty, so it takes this
            // organization-filtered path; only an empty string skips the organization filter.
            if (organizationid != String.Empty)
            {
                // The same holds for currencyid: null passes this check and, through
                // strCurrencyId, filters on CURRENCY_ID=''.
                if (currencyid != String.Empty)
                {
                    // When the system variable is true, rows keep ORGANIZATION_ID and are grouped
                    // by it, so debits in one organization do not cancel credits in another. The
                    // value is cast to Boolean, so the variable must hold a boolean.
                    if ((Boolean)mGARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                    {
                        //lay đầu kỳ
                        string strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        // Opening balances are read only from rows dated exactly
                        // DayStartOfFirstYear, and debit rows keep their sign. filter is placed
                        // between two ANDs in every query, so it must be a non-empty SQL
                        // condition.
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        // Credit opening rows are multiplied by -1, so after grouping a debit of
                        // 100 and a credit of 30 on the same key net to 70.
                        strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        //lay trong ky
                        strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        // Movements cover TRAN_DATE from DayStartOfFirstYear inclusive to todate
                        // exclusive, so postings dated on todate itself are not counted.
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        // Credit movements are negated the same way as the credit opening rows.
                        strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    }
                    else
                    {
                        // Without organization grouping, '' is selected as ORGANIZATION_ID and the
                        // GROUP BY drops it, so all organizations matched by strFilterOrg merge
                        // per account and detail. Example: organization X with a debit of 100 and
                        // organization Y with a credit of 100 on the same account and detail net
                        // to 0 here, but would give DEBTAMOUNT 100 and CREDITAMOUNT 100 in the
                        // grouped branch.
                        string strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        // The movement queries use the same sub-account list and filters as the
                        // opening queries, so both halves net together on identical keys.
                        strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    }
                }
                else
                {
                    // There is no currency condition here, so amounts from every currency of the
                    // account are summed together.
                    if ((Boolean)mGARRERIAMain.SystemVars.GetSystemVar("GROUP_PR_BY_ORGANIZATION"))
                    {
                        string strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    }
                    else
                    {
                        // This is the same query set as the currency branch without organization
                        // grouping, minus the CURRENCY_ID condition.
                        string strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                        strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + strFilterOrg + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                        mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    }
                }
            }
            else
            {
                // With no organization, the strFilterOrg condition is left out and ORGANIZATION_ID
                // is always '', whatever the system variable says.
                if (currencyid != String.Empty)
                {
                    string strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND CURRENCY_ID='" + strCurrencyId + "' AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                }
                else
                {
                    // Neither organization nor currency restricts these queries; only the
                    // sub-account list, filter and dates do.
                    string strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE <" + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                    strSQL = "select '' as ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,SUM(AMOUNT * (-1)) AS AMOUNT,SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA,SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG from LEDGER_SUMMARY_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID IN " + GetSubAccount(account_id) + " AND " + filter + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " AND TRAN_DATE < " + Functions.ParseDate(todate) + " GROUP BY ACCOUNT_ID,PR_DETAIL_ID";
                    mGARRERIAMain.DbMain.LoadDataSet(mGARRERIAMain.DbMain.GetSqlStringCommand(strSQL), ds, "tmp");
                }
            }

            // The lookup uses "TMP" while the queries loaded "tmp"; DataSet table lookup falls
            // back to a case-insensitive match when only one table matches, so this reaches the
            // same table.
            foreach (DataRow r in ds.Tables["TMP"].Rows)
            {
                // For accounts that Dm_Account does not mark as related to IS_PR_DETAIL, the
                // detail id is blanked, so all their rows share one key and collapse into a single
                // net row in the grouping below.
                if (!Dm_Account.IsRelated(mGARRERIAMain, mDmAccount, r["ACCOUNT_ID"].ToString(), "IS_PR_DETAIL"))
                    r["PR_DETAIL_ID"] = String.Empty;
            }

            // Rows are grouped on organization, account and detail and the three amount columns
            // are summed, turning each key's debit and negated credit rows into one signed net
            // row. Source and target are both TMP, so the loop below reads the grouped rows.
            Functions.GroupTable(ds, "TMP", "TMP", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID", "AMOUNT,AMOUNT_EXTRA,AMOUNT_ORIG");

            // Totals start at zero, so an empty result returns six zeros.
            DEBTAMOUNT = 0;
            CREDITAMOUNT = 0;
            DEBTEXTRA = 0;
            CREDITEXTRA = 0;
            BEGINBALANCEAMOUNT = 0;
            BEGINBALANCEEXTRA = 0;

            // Each net row is classed by the sign of AMOUNT, while AMOUNT_EXTRA is classed by its
            // own sign, independently of AMOUNT.
            foreach (DataRow r in ds.Tables["tmp"].Rows)
            {
                // A row whose AMOUNT is exactly 0 goes to the else branch, where it adds nothing
                // to CREDITAMOUNT but its negated AMOUNT_ORIG still reaches BEGINBALANCEEXTRA.
                if ((Decimal)r["AMOUNT"] > 0)
                {
                    DEBTAMOUNT += (Decimal)r["AMOUNT"];
                    // For debit-side rows, the AMOUNT_ORIG sum goes into BEGINBALANCEAMOUNT with
                    // its sign kept.
                    BEGINBALANCEAMOUNT += (Decimal)r["AMOUNT_ORIG"];
                    // A debit-side row may still carry a negative AMOUNT_EXTRA; that part is added
                    // to CREDITEXTRA as a positive value.
                    if ((Decimal)r["AMOUNT_EXTRA"] > 0)
                    {
                        DEBTEXTRA += (Decimal)r["AMOUNT_EXTRA"];
                    }
                    else CREDITEXTRA += (Decimal)r["AMOUNT_EXTRA"] * -1;
                }
                else
                {
                    // Credit-side net amounts are stored as positives: a net -50 adds 50 to
                    // CREDITAMOUNT.
                    CREDITAMOUNT += (Decimal)r["AMOUNT"] * -1;
                    // The credit side's AMOUNT_ORIG is likewise negated and collected in
                    // BEGINBALANCEEXTRA.
                    BEGINBALANCEEXTRA += (Decimal)r["AMOUNT_ORIG"] * -1;
                    // AMOUNT_EXTRA is split by its own sign here too, exactly as in the debit
                    // branch.
                    if ((Decimal)r["AMOUNT_EXTRA"] > 0)
                    {
                        DEBTEXTRA += (Decimal)r["AMOUNT_EXTRA"];
                    }
                    else CREDITEXTRA += (Decimal)r["AMOUNT_EXTRA"] * -1;
                }
            }

            // The DataSet is emptied once the totals are read, since its rows are not used after
            // this point.
            Functions.ClearDataSet(ds);

            // Positions are 0 DEBTAMOUNT, 1 BEGINBALANCEAMOUNT, 2 DEBTEXTRA, 3 CREDITAMOUNT, 4
            // BEGINBALANCEEXTRA, 5 CREDITEXTRA. Example: net rows of 70 and -50, with AMOUNT_ORIG
            // of 70 and -50, give index 0 = 70, 1 = 70, 3 = 50 and 4 = 50.
            return new Decimal[] { DEBTAMOUNT, BEGINBALANCEAMOUNT, DEBTEXTRA, CREDITAMOUNT, BEGINBALANCEEXTRA, CREDITEXTRA };
        }
    }
}
