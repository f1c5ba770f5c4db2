/*
 * Rebuilds the opening BALANCE and BALANCE_DETAIL rows for one account prefix and organization
 * filter at a given start date, keeping a bank on each detail row. ClosingYearAccountByBank first
 * deletes the BALANCE rows already stored for that date and prefix. It then runs four queries
 * whose rows land in one in-memory BALANCE table: debit and credit totals from BALANCE_VIEW on the
 * first day of the first year, and debit and credit movements from LEDGER_SUMMARY_VIEW between
 * that day and the start date. The rows are grouped per organization, account, bank and currency,
 * turned into ending debit and credit amounts by the account's balance type, and written back as
 * one BALANCE row plus one linked BALANCE_DETAIL row each.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Systems;
using System.Net.Http;
using GARRERIA.ShareBusiness.Acc;

using DataTable = System.Data.DataTable;
using Newtonsoft.Json;



namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        #region InitialLedger
        /// <summary>
        /// Computes opening balances at daystart for accounts whose id starts with accountId,
        /// within the organizations that organizationId selects, and stores them dated
        /// daystart.Date with TRAN_ID "BALANCE". Nothing is returned; the result is the rows
        /// written to the database.
        /// </summary>
        public void ClosingYearAccountByBank(
              DateTime daystart
            , string organizationId
            , string accountId)
        {
            // All four queries below load into the single table "BALANCE" of this DataSet, so
            // their rows sit side by side until they are grouped.
            DataSet balanceDataSet = new DataSet();
            // This default is replaced before any query runs, because an empty accountId throws
            // first.
            string strFilter = " AND 1=1 ";
            // An SQL condition fragment; it is always joined with a leading AND, in the delete and
            // in each of the four queries.
            string strFilterOrg = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationId);

            #region Delete Balance
            if (accountId != string.Empty)
            {
                // A prefix match: accountId "111" also selects "1111" and "1112". Single quotes
                // are doubled so the value stays inside the SQL literal.
                strFilter = " AND ACCOUNT_ID LIKE '"+ (accountId ?? string.Empty).Replace("'", "''") +"%'";

                // Clears the rows already stored for this date, prefix and organization filter, so
                // that running the method again does not leave two opening rows for the same
                // account.
                string strDelete = "DELETE FROM BALANCE " +
                                   "WHERE tran_date = " + Functions.ParseDate(daystart) + " " + strFilter + " AND " + strFilterOrg;
                mGARRERIAMain.DbMain.ExecuteNonQuery(mGARRERIAMain.DbMain.GetSqlStringCommand(strDelete));
            }
            else
            {
                // Raised before anything is deleted or queried, so an empty accountId leaves the
                // database untouched.
                throw new GARRERIAException("MSG_INVALID_ACCOUNT_ID");
            }

            #endregion

            // Opening debit side: rows of BALANCE_VIEW on DayStartOfFirstYear with DEBIT_CREDIT
            // 'DEB', for accounts with IS_OOB = 0. SUM(AMOUNT * 0) keeps the credit columns
            // present but zero, so this result has the same eight columns as the other three
            // queries. The account filter is qualified as BALANCE_VIEW.ACCOUNT_ID because the
            // joined DM_ACCOUNT also has an ACCOUNT_ID column.
            string strSql = "select BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID, BALANCE_VIEW.BANK_ID, BALANCE_VIEW.CURRENCY_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING," +
                                "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG " +
                                " FROM BALANCE_VIEW " +
                                " INNER JOIN DM_ACCOUNT ON BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID " +
                                " WHERE DM_ACCOUNT.IS_OOB=0 " +
                                " AND  DEBIT_CREDIT='DEB' AND " + strFilterOrg +
                                " and tran_date = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                                " and exists(select 'true' from DM_ACCOUNT WHERE BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB= 0) " + strFilter.Replace("ACCOUNT_ID", "BALANCE_VIEW.ACCOUNT_ID") +
                                " GROUP BY BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID, BALANCE_VIEW.BANK_ID, BALANCE_VIEW.CURRENCY_ID ";
            DbCommand dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            // Timeout in seconds, set on each of the four queries.
            dbCommandWrapper.CommandTimeout = 360;
            // Adds this result's rows to the "BALANCE" table; the next three loads add theirs to
            // the same table.
            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, balanceDataSet, "BALANCE");

            // The credit mirror of the first query: 'CRD' rows fill the credit columns, and the
            // debit columns are zeroed.
            strSql = "select BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID, BALANCE_VIEW.BANK_ID, BALANCE_VIEW.CURRENCY_ID, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING," +
                    "SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_ORIG*0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG " +
                    " FROM BALANCE_VIEW " +
                    " INNER JOIN DM_ACCOUNT ON BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID " +
                    " WHERE DM_ACCOUNT.IS_OOB=0 " +
                    " AND DEBIT_CREDIT='CRD' AND " + strFilterOrg +
                    " and tran_date = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                    " and exists(select 'true' from DM_ACCOUNT WHERE BALANCE_VIEW.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_OOB=0) " + strFilter.Replace("ACCOUNT_ID", "BALANCE_VIEW.ACCOUNT_ID") +
                    " GROUP BY BALANCE_VIEW.ORGANIZATION_ID, BALANCE_VIEW.ACCOUNT_ID, BALANCE_VIEW.BANK_ID, BALANCE_VIEW.CURRENCY_ID ";
            dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dbCommandWrapper.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, balanceDataSet, "BALANCE");

            // Debit movements posted from DayStartOfFirstYear up to, but not including, daystart.
            // Added to the opening rows, they carry the balance forward to the start date. The
            // upper bound is strict, so entries dated daystart itself are left out.
            strSql = "select LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID, LEDGER_SUMMARY_VIEW.BANK_ID, LEDGER_SUMMARY_VIEW.CURRENCY_ID, SUM(AMOUNT) AS AMOUNT_DEBIT_BEGINNING, " +
                    "SUM(AMOUNT * 0) AS AMOUNT_CREDIT_BEGINNING,SUM(AMOUNT_ORIG) AS AMOUNT_DEBIT_BEGINNING_ORIG, SUM(AMOUNT_ORIG * 0) AS AMOUNT_CREDIT_BEGINNING_ORIG" +
                    " FROM LEDGER_SUMMARY_VIEW " +
                    "  WHERE IS_OOB=0 " +
                    " AND DEBIT_CREDIT='DEB' AND " + strFilterOrg +
                    " and tran_date >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                    " and tran_date < " + Functions.ParseDate(daystart) + strFilter.Replace("ACCOUNT_ID", "LEDGER_SUMMARY_VIEW.ACCOUNT_ID") +
                    " GROUP BY  LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID, LEDGER_SUMMARY_VIEW.BANK_ID, LEDGER_SUMMARY_VIEW.CURRENCY_ID ";
            dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dbCommandWrapper.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, balanceDataSet, "BALANCE");

            // The credit mirror of the previous query over the same date range.
            strSql = "select LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID, LEDGER_SUMMARY_VIEW.BANK_ID, LEDGER_SUMMARY_VIEW.CURRENCY_ID, SUM(AMOUNT * 0) AS AMOUNT_DEBIT_BEGINNING," +
                    "SUM(AMOUNT) AS AMOUNT_CREDIT_BEGINNING, SUM(AMOUNT_ORIG * 0) AS AMOUNT_DEBIT_BEGINNING_ORIG,SUM(AMOUNT_ORIG) AS AMOUNT_CREDIT_BEGINNING_ORIG " +
                    " FROM LEDGER_SUMMARY_VIEW " +
                    " WHERE IS_OOB=0 " +
                    " AND DEBIT_CREDIT='CRD' AND " + strFilterOrg +
                    " and tran_date >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                    " and tran_date < " + Functions.ParseDate(daystart) + strFilter.Replace("ACCOUNT_ID", "LEDGER_SUMMARY_VIEW.ACCOUNT_ID") +
                    " GROUP BY  LEDGER_SUMMARY_VIEW.ORGANIZATION_ID, LEDGER_SUMMARY_VIEW.ACCOUNT_ID, LEDGER_SUMMARY_VIEW.BANK_ID, LEDGER_SUMMARY_VIEW.CURRENCY_ID ";
            dbCommandWrapper = mGARRERIAMain.DbMain.GetSqlStringCommand(strSql);
            dbCommandWrapper.CommandTimeout = 360;
            mGARRERIAMain.DbMain.LoadDataSet(dbCommandWrapper, balanceDataSet, "BALANCE");

            // Given the four key columns and the four BEGINNING amount columns, so the opening and
            // movement rows from all four loads meet in one row per organization, account, bank
            // and currency before the endings are worked out.
            Functions.GroupTable(balanceDataSet, "BALANCE", "BALANCE", "ORGANIZATION_ID,ACCOUNT_ID,BANK_ID,CURRENCY_ID", "AMOUNT_DEBIT_BEGINNING,AMOUNT_CREDIT_BEGINNING,AMOUNT_DEBIT_BEGINNING_ORIG,AMOUNT_CREDIT_BEGINNING_ORIG");

            // The ending columns are added after grouping and start as DBNull in every row until
            // the loop below sets them.
            DataColumn dColumn = new DataColumn("AMOUNT_DEBIT_ENDING", System.Type.GetType("System.Decimal"));
            balanceDataSet.Tables["BALANCE"].Columns.Add(dColumn);

            dColumn = new DataColumn("AMOUNT_CREDIT_ENDING", System.Type.GetType("System.Decimal"));
            balanceDataSet.Tables["BALANCE"].Columns.Add(dColumn);

            dColumn = new DataColumn("AMOUNT_DEBIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
            balanceDataSet.Tables["BALANCE"].Columns.Add(dColumn);

            dColumn = new DataColumn("AMOUNT_CREDIT_ENDING_ORIG", System.Type.GetType("System.Decimal"));
            balanceDataSet.Tables["BALANCE"].Columns.Add(dColumn);

            // Account definitions are loaded once and shared by GetBalanceType, by Rows.Find in
            // the second loop and by the LedgerManager built there.
            DataTable dmAccountCache = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE,PARENT_ACCOUNT_ID,IS_OOB,IS_PR_DETAIL", "1=1");

            strSql = string.Empty;
            foreach (DataRow dr in balanceDataSet.Tables["BALANCE"].Rows)
            {
                // If GetBalanceType returns a value other than DEB, CRD or DEBCRD, none of the
                // branches run. The ending columns then stay DBNull, and they are written as 0
                // when they are inserted.
                string debitcredit = Dm_Account.GetBalanceType(mGARRERIAMain, dmAccountCache, dr["ACCOUNT_ID"].ToString());
                if (debitcredit == DebitCredit.DEB)
                {
                    // DEB accounts keep the net balance on the debit side. Example: debit 500 and
                    // credit 200 give a debit ending of 300 and a credit ending of 0. If credit
                    // exceeds debit, the debit ending is negative.
                    dr["AMOUNT_DEBIT_ENDING"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                    dr["AMOUNT_CREDIT_ENDING"] = (decimal)0;
                    dr["AMOUNT_DEBIT_ENDING_ORIG"] = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                    dr["AMOUNT_CREDIT_ENDING_ORIG"] = (decimal)0;
                }
                if (debitcredit == DebitCredit.CRD)
                {
                    dr["AMOUNT_DEBIT_ENDING"] = (decimal)0;
                    // CRD accounts keep the net balance on the credit side with its sign flipped.
                    // Example: debit 200 and credit 500 give (200 - 500) * -1 = 300 as the credit
                    // ending.
                    dr["AMOUNT_CREDIT_ENDING"] = ((decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"]) * -1;
                    dr["AMOUNT_DEBIT_ENDING_ORIG"] = (decimal)0;
                    dr["AMOUNT_CREDIT_ENDING_ORIG"] = ((decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"]) * -1;
                }
                if (debitcredit == DebitCredit.DEBCRD)
                {
                    // DEBCRD accounts put the net on whichever side its sign picks. Example: debit
                    // 200 and credit 500 give -300, so the debit ending is 0 and the credit ending
                    // is 300; a net of exactly 0 goes to the debit side as 0.
                    decimal Debit_Credit_balance = (decimal)dr["AMOUNT_DEBIT_BEGINNING"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING"];
                    dr["AMOUNT_DEBIT_ENDING"] = Debit_Credit_balance >= 0 ? Debit_Credit_balance : 0;
                    dr["AMOUNT_CREDIT_ENDING"] = Debit_Credit_balance >= 0 ? 0 : (Debit_Credit_balance * -1);

                    Debit_Credit_balance = (decimal)dr["AMOUNT_DEBIT_BEGINNING_ORIG"] - (decimal)dr["AMOUNT_CREDIT_BEGINNING_ORIG"];
                    dr["AMOUNT_DEBIT_ENDING_ORIG"] = Debit_Credit_balance >= 0 ? Debit_Credit_balance : 0;
                    dr["AMOUNT_CREDIT_ENDING_ORIG"] = Debit_Credit_balance >= 0 ? 0 : (Debit_Credit_balance * -1);
                }
            }

            // A second manager on the same account cache, used only to ask for balances of DEBCRD
            // accounts.
            LedgerManager ledgerManager = new LedgerManager(mGARRERIAMain, null, null, dmAccountCache);
            foreach (DataRow dr in balanceDataSet.Tables["BALANCE"].Rows)
            {
                DataRow dmAccountRow = dmAccountCache.Rows.Find(dr["ACCOUNT_ID"]);

                // Only accounts found in the cache whose BALANCE_TYPE column is DEBCRD are
                // recomputed; rows with no matching account keep the endings set in the first
                // loop.
                if (dmAccountRow != null && dmAccountRow["BALANCE_TYPE"].ToString() == DebitCredit.DEBCRD)
                {
                    // The balance is limited to this row's organization and bank through a filter
                    // string in which both values have their quotes doubled. It is taken at
                    // daystart.
                    decimal[] accountBalanceHome = ledgerManager.GetPRAccountBalanceHome(string.Empty, dmAccountRow["ACCOUNT_ID"].ToString(), string.Empty, "ORGANIZATION_ID = '" + dr["ORGANIZATION_ID"].ToString().Replace("'", "''") + "' AND BANK_ID = '" + dr["BANK_ID"].ToString().Replace("'", "''") + "'", daystart);

                    // Element 0 is used as the debit ending and element 1 as the credit ending.
                    // This replaces only the home-currency endings; the ORIG endings stay as the
                    // first loop set them.
                    dr["AMOUNT_DEBIT_ENDING"] = accountBalanceHome[0];
                    dr["AMOUNT_CREDIT_ENDING"] = accountBalanceHome[1];
                }
            }
            // Marks the edited rows as unchanged. The loop below reads the values straight from
            // the rows instead of saving the table through an adapter.
            balanceDataSet.Tables["BALANCE"].AcceptChanges();



            #region // BALANCE and BALANCE_DETAIL

            new Balance(mGARRERIAMain, "BALANCE", daystart.Date).CheckLock = false;
            new Balance_Detail(mGARRERIAMain, daystart.Date).CheckLock = false;

            DbCommand dbCommand;

            string strInsert = string.Empty;
            foreach (DataRow row in balanceDataSet.Tables["BALANCE"].Rows)
            {
                strInsert = string.Empty;

                decimal AMOUNTCREDIT;
                decimal AMOUNTDEBIT;
                decimal AMOUNTCREDITORIG;
                decimal AMOUNTDEBITORIG;

                // An ending still DBNull, when the balance type matched none of the branches
                // above, is written as 0.
                AMOUNTCREDIT = row["AMOUNT_CREDIT_ENDING"] == DBNull.Value ? 0 : Convert.ToDecimal(row["AMOUNT_CREDIT_ENDING"]);
                AMOUNTDEBIT = row["AMOUNT_DEBIT_ENDING"] == DBNull.Value ? 0 : Convert.ToDecimal(row["AMOUNT_DEBIT_ENDING"]);
                AMOUNTCREDITORIG = row["AMOUNT_CREDIT_ENDING_ORIG"] == DBNull.Value ? 0 : Convert.ToDecimal(row["AMOUNT_CREDIT_ENDING_ORIG"]);
                AMOUNTDEBITORIG = row["AMOUNT_DEBIT_ENDING_ORIG"] == DBNull.Value ? 0 : Convert.ToDecimal(row["AMOUNT_DEBIT_ENDING_ORIG"]);

                // One key per row: it becomes PR_KEY of the BALANCE row and FR_KEY of its
                // BALANCE_DETAIL row, which links the two.
                Guid pr_key = Guid.NewGuid();

                // Parameters carry the values here, whereas the delete and the queries above build
                // their values into the SQL text.
                strInsert = " INSERT INTO BALANCE(PR_KEY,TRAN_ID,TRAN_DATE,ACCOUNT_ID,AMOUNT_DEBIT,AMOUNT_CREDIT,CURRENCY_ID, " +
                            " AMOUNT_DEBIT_ORIG,AMOUNT_CREDIT_ORIG,AMOUNT_DEBIT_EXTRA,AMOUNT_CREDIT_EXTRA,ORGANIZATION_ID,EXCHANGE_RATE) " +
                            " VALUES(@PR_KEY,@TRAN_ID,@TRAN_DATE,@ACCOUNT_ID,@AMOUNT_DEBIT,@AMOUNT_CREDIT,@CURRENCY_ID, " +
                            " @AMOUNT_DEBIT_ORIG,@AMOUNT_CREDIT_ORIG,@AMOUNT_DEBIT_EXTRA,@AMOUNT_CREDIT_EXTRA,@ORGANIZATION_ID,@EXCHANGE_RATE) ";

                dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strInsert);

                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, pr_key);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_ID", DbType.String, "BALANCE");
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@TRAN_DATE", DbType.Date, daystart.Date);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@ACCOUNT_ID", DbType.String, row["ACCOUNT_ID"].ToString());
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_DEBIT", DbType.Decimal, AMOUNTDEBIT);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_CREDIT", DbType.Decimal, AMOUNTCREDIT);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@CURRENCY_ID", DbType.String, row["CURRENCY_ID"].ToString());
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_DEBIT_ORIG", DbType.Decimal, AMOUNTDEBITORIG);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_CREDIT_ORIG", DbType.Decimal, AMOUNTCREDITORIG);
                // The EXTRA amounts repeat the home-currency amounts.
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_DEBIT_EXTRA", DbType.Decimal, AMOUNTDEBIT);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_CREDIT_EXTRA", DbType.Decimal, AMOUNTCREDIT);
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@ORGANIZATION_ID", DbType.String, row["ORGANIZATION_ID"].ToString());
                // Written as 1 for every row, whatever CURRENCY_ID holds.
                mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@EXCHANGE_RATE", DbType.Decimal, 1);
                try
                {
                    if (strInsert != string.Empty)
                    {
                        mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                // Each BALANCE row gets exactly one detail row, and this picks its side. Example:
                // debit 0 and credit 300 write 300 from the credit amounts; debit 300 writes 300
                // from the debit amounts. When both are 0, the credit branch writes a detail
                // amount of 0.
                if (AMOUNTDEBIT != 0)
                {
                    strInsert = " INSERT INTO BALANCE_DETAIL(PR_KEY,FR_KEY,PR_DETAIL_ID,EXPENSE_ID,JOB_ID,BANK_ID,WAREHOUSE_ID,ITEM_ID,LOT_NO,RECEIVE_DATE,MANU_DATE,EXPIRE_DATE,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA) " +
                                " VALUES(@PR_KEY,@FR_KEY,@PR_DETAIL_ID,@EXPENSE_ID,@JOB_ID,@BANK_ID,@WAREHOUSE_ID,@ITEM_ID,@LOT_NO,@RECEIVE_DATE,@MANU_DATE,@EXPIRE_DATE,@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_ORIG,@AMOUNT_EXTRA) ";

                    dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strInsert);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, Guid.NewGuid());
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@FR_KEY", DbType.Guid, pr_key);
                    // Only BANK_ID carries a value from the grouped row. The other dimension
                    // columns get empty strings, quantities and unit price get 0, and all three
                    // dates get daystart.Date.
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_DETAIL_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@EXPENSE_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@JOB_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@BANK_ID", DbType.String, row["BANK_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@WAREHOUSE_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@ITEM_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@LOT_NO", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@RECEIVE_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@MANU_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@EXPIRE_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@QUANTITY", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@QUANTITY_EXTRA", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@UNIT_PRICE", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT", DbType.Decimal, AMOUNTDEBIT);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_ORIG", DbType.Decimal, AMOUNTDEBITORIG);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_EXTRA", DbType.Decimal, AMOUNTDEBIT);

                    try
                    {
                        if (strInsert != string.Empty)
                        {
                            mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    // Same shape as the debit detail, but AMOUNT, AMOUNT_ORIG and AMOUNT_EXTRA
                    // come from the credit endings.
                    strInsert = " INSERT INTO BALANCE_DETAIL(PR_KEY,FR_KEY,PR_DETAIL_ID,EXPENSE_ID,JOB_ID,BANK_ID,WAREHOUSE_ID,ITEM_ID,LOT_NO,RECEIVE_DATE,MANU_DATE,EXPIRE_DATE,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA) " +
                                " VALUES(@PR_KEY,@FR_KEY,@PR_DETAIL_ID,@EXPENSE_ID,@JOB_ID,@BANK_ID,@WAREHOUSE_ID,@ITEM_ID,@LOT_NO,@RECEIVE_DATE,@MANU_DATE,@EXPIRE_DATE,@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_ORIG,@AMOUNT_EXTRA) ";

                    dbCommand = mGARRERIAMain.DbMain.GetSqlStringCommand(strInsert);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_KEY", DbType.Guid, Guid.NewGuid());
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@FR_KEY", DbType.Guid, pr_key);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@PR_DETAIL_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@EXPENSE_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@JOB_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@BANK_ID", DbType.String, row["BANK_ID"].ToString());
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@WAREHOUSE_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@ITEM_ID", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@LOT_NO", DbType.String, string.Empty);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@RECEIVE_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@MANU_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@EXPIRE_DATE", DbType.Date, daystart.Date);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@QUANTITY", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@QUANTITY_EXTRA", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@UNIT_PRICE", DbType.Decimal, 0);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT", DbType.Decimal, AMOUNTCREDIT);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_ORIG", DbType.Decimal, AMOUNTCREDITORIG);
                    mGARRERIAMain.DbMain.AddInParameter(dbCommand, "@AMOUNT_EXTRA", DbType.Decimal, AMOUNTCREDIT);

                    try
                    {
                        if (strInsert != string.Empty)
                        {
                            mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }

            #endregion
            
            // Empties the working DataSet once every row has been written.
            Functions.ClearDataSet(balanceDataSet);
        }
           
                  
        #endregion
    }
}
