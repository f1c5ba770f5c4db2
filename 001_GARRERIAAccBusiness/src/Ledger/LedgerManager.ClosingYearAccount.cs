/*
 * Rebuilds the opening balances stored in BALANCE for the date daystart, for one organization and
 * its child organizations, optionally limited to accounts whose ID starts with accountId. It first
 * deletes the existing BALANCE rows for that date. It then sums the opening balances dated at the
 * first year's start and the ledger movements from then up to daystart into one in-memory table.
 * It turns those sums into one-sided ending amounts according to each account's balance type, and
 * overrides them for detail accounts with values from GetPRAccountBalanceHome. Finally it inserts
 * one BALANCE row per table row, or two when both sides are non-zero.
 */
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Business;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.ShareBusiness;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        #region Methods: Public
        public void ClosingYearAccount(DateTime daystart, string organizationId, string accountId)
        {
            DataSet dsClosing = new DataSet();
            // The neutral " AND 1=1" lets the same condition string be appended to every query
            // when no account prefix is given.
            string condition = " AND 1=1";
            // SQL fragment restricting rows to the organization scope; it is reused unchanged in
            // the delete and all four selects.
            string organizationFilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationId);
            // Organizations visited for the detail-account pass below; the requested organization
            // is added if the child list lacks it, so it is always processed.
            List<string> arrOrganization = Dm_Organization.GetChildOrganizationArrayList(mDmOrganization, organizationId);
            if (!arrOrganization.Contains(organizationId))
            {
                arrOrganization.Add(organizationId);
            }
            // A null accountId also enters this branch and becomes LIKE '%', while only an exact
            // empty string skips the prefix filter.
            if (accountId != string.Empty)
            {
                // Quotes are doubled so the prefix sits inside a SQL string literal; the trailing
                // % makes it a prefix match, so "131" also selects "1311".
                condition = " AND ACCOUNT_ID LIKE '" + (accountId ?? string.Empty).Replace("'", "''") + "%'";

                string sSql2 = "DELETE FROM BALANCE WHERE tran_date = " + Functions.ParseDate(daystart) + " " + condition + " AND " + organizationFilter;
                mGARRERIAMain.DbMain.ExecuteNonQuery(mGARRERIAMain.DbMain.GetSqlStringCommand(sSql2));
            }
            else
            {
                // With the neutral condition this removes every BALANCE row on that date in the
                // organization scope, not just a subset of accounts.
                string sSql2 = "DELETE FROM BALANCE WHERE tran_date = " + Functions.ParseDate(daystart) + " " + condition + " AND " + organizationFilter;
                mGARRERIAMain.DbMain.ExecuteNonQuery(mGARRERIAMain.DbMain.GetSqlStringCommand(sSql2));
            }



            // First of four loads appended to the same BALANCE table: debit opening balances dated
            // at the first year's start, skipping accounts with IS_OOB set. The zero credit column
            // (AMOUNT * 0) gives all four result sets the same columns.
            string sSql = "select BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING,SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING  FROM BALANCE_VIEW  INNER JOIN DM_ACCOUNT ON BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID  WHERE DM_ACCOUNT.IS_OOB=0  AND  DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + organizationFilter + " and tran_date = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                          " and exists(select 'true' from DM_ACCOUNT WHERE BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB= 0) " + condition.Replace("ACCOUNT_ID", "BALANCE_VIEW.ACCOUNT_ID") +
                          " GROUP BY BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID ";
            DbCommand cmdTemp = mGARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            // Timeout is in seconds; these aggregates over views can run long.
            cmdTemp.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(cmdTemp, dsClosing, "BALANCE");


            // Same as the previous query for credit-side opening balances, with the amount placed
            // in the credit column instead.
            sSql = "select BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING  FROM BALANCE_VIEW  INNER JOIN DM_ACCOUNT ON BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID  WHERE DM_ACCOUNT.IS_OOB=0  AND DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " + organizationFilter + " and tran_date = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                          " and exists(select 'true' from DM_ACCOUNT WHERE BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=0) " + condition.Replace("ACCOUNT_ID", "BALANCE_VIEW.ACCOUNT_ID") +
                          " GROUP BY BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID ";
            cmdTemp = mGARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            cmdTemp.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(cmdTemp, dsClosing, "BALANCE");


            // Debit ledger movements from the first year's start (inclusive) up to but excluding
            // daystart, so postings on daystart itself are not counted.
            sSql = "select LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING FROM LEDGER_SUMMARY_VIEW   WHERE IS_OOB=0  AND " +
                        "DEBIT_CREDIT='" + DebitCredit.DEB + "' AND " + organizationFilter + " and tran_date >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(daystart) +
                        condition.Replace("ACCOUNT_ID", "LEDGER_SUMMARY_VIEW.ACCOUNT_ID") + " GROUP BY  LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID ";
            cmdTemp = mGARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            cmdTemp.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(cmdTemp, dsClosing, "BALANCE");

            // Credit counterpart of the previous query over the same date window.
            sSql = "select LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING,SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING  FROM LEDGER_SUMMARY_VIEW  WHERE IS_OOB=0  AND DEBIT_CREDIT='" + DebitCredit.CRD + "' AND " +
                        organizationFilter + " and tran_date >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(daystart) +
                        condition.Replace("ACCOUNT_ID", "LEDGER_SUMMARY_VIEW.ACCOUNT_ID") + " GROUP BY  LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID ";
            cmdTemp = mGARRERIAMain.DbMain.GetSqlStringCommand(sSql);
            cmdTemp.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(cmdTemp, dsClosing, "BALANCE");

            // Merges the appended rows by ORGANIZATION_ID and ACCOUNT_ID over the two beginning
            // amounts; the lookup further down reads only the first row matching an organization
            // and account.
            Functions.GroupTable(dsClosing, "BALANCE", "BALANCE", "ORGANIZATION_ID,ACCOUNT_ID", "AMOUNT_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING ");

            // Ending columns start as DBNull and stay so for accounts whose balance type matches
            // none of the three cases below; the insert loop turns such values into 0.
            DataColumn colAmountDebitEnding = new DataColumn("AMOUNT_DEBIT_ENDING", Type.GetType("System.Decimal"));
            dsClosing.Tables["BALANCE"].Columns.Add(colAmountDebitEnding);

            DataColumn colAmountCreditEnding = new DataColumn("AMOUNT_CREDIT_ENDING", Type.GetType("System.Decimal"));
            dsClosing.Tables["BALANCE"].Columns.Add(colAmountCreditEnding);

            // Account definitions are filtered by the same prefix, so balance types and the
            // detail-account pass only see the selected accounts.
            DataTable dtDmAccount = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE,PARENT_ACCOUNT_ID,IS_OOB,IS_PR_DETAIL,IS_PARENT", "1=1" + condition);

            sSql = string.Empty;
            foreach (DataRow rBalance in dsClosing.Tables["BALANCE"].Rows)
            {

                // Example trace: debit 500, credit 200 on a debit-type account gives debit ending
                // 300 and credit ending 0.
                string sBanlanceType = Dm_Account.GetBalanceType(mGARRERIAMain, dtDmAccount, rBalance["ACCOUNT_ID"].ToString());

                if (sBanlanceType == DebitCredit.DEB)
                {
                    rBalance["AMOUNT_DEBIT_ENDING"] = (decimal)rBalance["AMOUNT_DEBIT_BEGINNING"] - (decimal)rBalance["AMOUNT_CREDIT_BEGINNING"];
                    rBalance["AMOUNT_CREDIT_ENDING"] = 0;

                }
                // Credit-type accounts keep the net on the credit side with its sign flipped:
                // debit 200, credit 500 gives (200 - 500) * -1 = 300 credit ending, debit ending
                // 0.
                if (sBanlanceType == DebitCredit.CRD)
                {
                    rBalance["AMOUNT_DEBIT_ENDING"] = 0;
                    rBalance["AMOUNT_CREDIT_ENDING"] = (((decimal)rBalance["AMOUNT_DEBIT_BEGINNING"] - (decimal)rBalance["AMOUNT_CREDIT_BEGINNING"])) * -1;

                }
                // Dual-type accounts place the net on whichever side is positive: debit 200,
                // credit 500 gives -300, so debit ending 0 and credit ending 300. Each branch here
                // leaves at least one ending side at zero.
                if (sBanlanceType == DebitCredit.DEBCRD)
                {
                    decimal dTemp = ((decimal)rBalance["AMOUNT_DEBIT_BEGINNING"] - (decimal)rBalance["AMOUNT_CREDIT_BEGINNING"]);
                    rBalance["AMOUNT_DEBIT_ENDING"] = dTemp >= 0 ? dTemp : 0;
                    rBalance["AMOUNT_CREDIT_ENDING"] = dTemp >= 0 ? 0 : dTemp * -1;
                }

            }

            // A separate manager built over the same filtered account table is used for the
            // detail-account balances.
            LedgerManager mLedgerManager = new LedgerManager(mGARRERIAMain, null, null, dtDmAccount);

            foreach (DataRow rDmAccount in dtDmAccount.Rows)
            {
                // Only leaf accounts flagged for detail get their ending balance replaced. Both
                // flags must be stored as short values, or the cast throws.
                if ((short)rDmAccount["IS_PR_DETAIL"] == 1 && (short)rDmAccount["IS_PARENT"] == 0)
                {
                    foreach (string organization in arrOrganization)
                    {
                        // Computed once per organization up to daystart; element 0 is used as the
                        // debit ending and element 1 as the credit ending.
                        decimal[] arrPRAccountBalance = mLedgerManager.GetPRAccountBalanceHome(string.Empty, rDmAccount["ACCOUNT_ID"].ToString(), string.Empty, "ORGANIZATION_ID = '" + organization + "'", daystart);

                        DataView dvCheck = new DataView(dsClosing.Tables["BALANCE"], "ORGANIZATION_ID = '" + organization + "' AND ACCOUNT_ID = '" + rDmAccount["ACCOUNT_ID"].ToString() + "'", string.Empty, DataViewRowState.CurrentRows);
                        // An existing summed row is overwritten with the detail values. Otherwise
                        // a new row is added with only the ending columns set, so detail accounts
                        // without ledger or opening activity still get a balance row.
                        if (dvCheck.Count > 0)
                        {
                            dvCheck[0].Row["AMOUNT_DEBIT_ENDING"] = arrPRAccountBalance[0];
                            dvCheck[0].Row["AMOUNT_CREDIT_ENDING"] = arrPRAccountBalance[1];
                        }
                        else
                        {
                            DataRow rTemp = dsClosing.Tables["BALANCE"].NewRow();
                            rTemp["ORGANIZATION_ID"] = organization;
                            rTemp["ACCOUNT_ID"] = rDmAccount["ACCOUNT_ID"].ToString();
                            rTemp["AMOUNT_DEBIT_ENDING"] = arrPRAccountBalance[0];
                            rTemp["AMOUNT_CREDIT_ENDING"] = arrPRAccountBalance[1];
                            dsClosing.Tables["BALANCE"].Rows.Add(rTemp);
                        }
                    }
                }
            }
            dsClosing.Tables["BALANCE"].AcceptChanges();

            // CheckLock is switched off before the inserts below.
            Balance bl = new Balance(mGARRERIAMain, "BALANCE", daystart.Date);
            bl.CheckLock = false;
            foreach (DataRow rBalance in dsClosing.Tables["BALANCE"].Rows)
            {
                sSql = string.Empty;
                decimal tempCredit = 0;
                decimal tempDebit = 0;
                // Rows added for detail accounts, or whose balance type matched no case, may still
                // hold DBNull here; zero keeps the conversions below from failing.
                if (rBalance["AMOUNT_CREDIT_ENDING"] == DBNull.Value) rBalance["AMOUNT_CREDIT_ENDING"] = 0;
                if (rBalance["AMOUNT_DEBIT_ENDING"] == DBNull.Value) rBalance["AMOUNT_DEBIT_ENDING"] = 0;
                tempCredit = Convert.ToDecimal(rBalance["AMOUNT_CREDIT_ENDING"]);
                tempDebit = Convert.ToDecimal(rBalance["AMOUNT_DEBIT_ENDING"]);
                // Only the detail-account values can make both sides non-zero, because the
                // balance-type branches always zero one side. In that case this first insert
                // carries just the debit, and the credit is written by a second insert below.
                if (Convert.ToDecimal(rBalance["AMOUNT_DEBIT_ENDING"]) != 0 && Convert.ToDecimal(rBalance["AMOUNT_CREDIT_ENDING"]) != 0)
                {
                    tempCredit = 0;
                    tempDebit = Convert.ToDecimal(rBalance["AMOUNT_DEBIT_ENDING"]);
                }
                // Values are bound as parameters; each row gets a new GUID key and the marker
                // TRAN_ID "BALANCE".
                sSql = " INSERT INTO BALANCE(PR_KEY,TRAN_ID,TRAN_DATE,ACCOUNT_ID,AMOUNT_DEBIT,AMOUNT_CREDIT,CURRENCY_ID,  AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT_EXTRA,ORGANIZATION_ID,EXCHANGE_RATE)  VALUES(@PR_KEY,@TRAN_ID,@TRAN_DATE,@ACCOUNT_ID,@AMOUNT_DEBIT,@AMOUNT_CREDIT,@CURRENCY_ID,  @AMOUNT_DEBIT_ORIG,@AMOUNT_CREDIT_ORIG,@AMOUNT_DEBIT_EXTRA,@AMOUNT_CREDIT_EXTRA,@ORGANIZATION_ID,@EXCHANGE_RATE) ";
                cmdTemp = mGARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@PR_KEY", DbType.Guid, System.Guid.NewGuid());
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@TRAN_ID", DbType.String, "BALANCE");
                // The time part is dropped so the row matches the date-only comparison used by the
                // delete at the start.
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@TRAN_DATE", DbType.Date, daystart.Date);
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@ACCOUNT_ID", DbType.String, rBalance["ACCOUNT_ID"].ToString());
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_DEBIT", DbType.Decimal, tempDebit);
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_CREDIT", DbType.Decimal, tempCredit);
                // Amounts are written in a fixed currency at rate 1, with the original and extra
                // amounts equal to the home amounts.
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@CURRENCY_ID", DbType.String, "VND");
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_DEBIT_ORIG", DbType.Decimal, tempDebit);
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_CREDIT_ORIG", DbType.Decimal, tempCredit);

                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_DEBIT_EXTRA", DbType.Decimal, tempDebit);
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_CREDIT_EXTRA", DbType.Decimal, tempCredit);

                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@ORGANIZATION_ID", DbType.String, rBalance["ORGANIZATION_ID"].ToString());
                mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@EXCHANGE_RATE", DbType.Decimal, 1);
                try
                {
                    if (sSql != string.Empty)
                    {
                        mGARRERIAMain.DbMain.ExecuteNonQuery(cmdTemp);
                    }
                }
                catch (Exception ex)
                {
                    // A failed insert propagates immediately. Rows already inserted and the
                    // earlier delete stay as the database left them, since no transaction is
                    // opened here.
                    throw (ex);
                }

                // Second row for the split case: debit 120 and credit 80 from the detail balance
                // produce one row with debit 120 and another with credit 80.
                if (Convert.ToDecimal(rBalance["AMOUNT_DEBIT_ENDING"]) != 0 && Convert.ToDecimal(rBalance["AMOUNT_CREDIT_ENDING"]) != 0)
                {
                    sSql = " INSERT INTO BALANCE(PR_KEY,TRAN_ID,TRAN_DATE,ACCOUNT_ID,AMOUNT_DEBIT,AMOUNT_CREDIT,CURRENCY_ID,  AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT_EXTRA,ORGANIZATION_ID,EXCHANGE_RATE)  VALUES(@PR_KEY,@TRAN_ID,@TRAN_DATE,@ACCOUNT_ID,@AMOUNT_DEBIT,@AMOUNT_CREDIT,@CURRENCY_ID,  @AMOUNT_DEBIT_ORIG,@AMOUNT_CREDIT_ORIG,@AMOUNT_DEBIT_EXTRA,@AMOUNT_CREDIT_EXTRA,@ORGANIZATION_ID,@EXCHANGE_RATE) ";
                    cmdTemp = mGARRERIAMain.DbMain.GetSqlStringCommand(sSql);
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@PR_KEY", DbType.Guid, System.Guid.NewGuid());
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@TRAN_ID", DbType.String, "BALANCE");
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@TRAN_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@ACCOUNT_ID", DbType.String, rBalance["ACCOUNT_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_DEBIT", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_CREDIT", DbType.Decimal, Convert.ToDecimal(rBalance["AMOUNT_CREDIT_ENDING"]));
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@CURRENCY_ID", DbType.String, "VND");
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_DEBIT_ORIG", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_CREDIT_ORIG", DbType.Decimal, Convert.ToDecimal(rBalance["AMOUNT_CREDIT_ENDING"]));

                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_DEBIT_EXTRA", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@AMOUNT_CREDIT_EXTRA", DbType.Decimal, Convert.ToDecimal(rBalance["AMOUNT_CREDIT_ENDING"]));

                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@ORGANIZATION_ID", DbType.String, rBalance["ORGANIZATION_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(cmdTemp, "@EXCHANGE_RATE", DbType.Decimal, 1);
                    try
                    {
                        if (sSql != string.Empty)
                        {
                            mGARRERIAMain.DbMain.ExecuteNonQuery(cmdTemp);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw (ex);
                    }
                }
            }

            // Reached only when every insert succeeded; an exception above skips this cleanup.
            Functions.ClearDataSet(dsClosing);
        }
        #endregion
    }
}
