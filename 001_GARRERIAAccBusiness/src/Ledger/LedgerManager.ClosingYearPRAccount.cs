/*
 * Rebuilds the detail rows (BALANCE_DETAIL) under the BALANCE rows stored for one opening date,
 * for accounts flagged IS_PR_DETAIL. It first deletes the existing detail rows under that date's
 * balances. It then loads those balances and, for each one, totals the account's opening figures
 * at DayStartOfFirstYear plus ledger movements from that date up to the opening date, keyed by
 * organization, PR_DETAIL_ID and ITEM_ID. Debit sums are added as positive and credit sums
 * negated, so each key ends with one signed net figure. The parent balance's debit and credit
 * amounts decide which of those figures are inserted and whether their sign is flipped.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// daystart is the date of the BALANCE rows being rebuilt. An empty accountId covers every
        /// account; otherwise it is used as a LIKE prefix, so "131" also matches "1311". A null
        /// accountId is not equal to string.Empty and becomes the prefix "%", which matches every
        /// account. The organization filter comes from Dm_Organization for organizationId and is
        /// spliced into every query below.
        /// </summary>
        public void ClosingYearPRAccount(DateTime daystart, string organizationId, string accountId)
        {
            DataSet dsBalance = new DataSet();
            // " AND 1=1" changes nothing, so the filter can always be appended. When accountId is
            // given, it is replaced by the parameterized prefix clause, and the same text is
            // reused in the BALANCE query.
            string strAccountIdFilter = " AND 1=1";
            string strOrganizationFilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization, organizationId);
            if (accountId != string.Empty)
            {
                // With a prefix, the delete does not check IS_PR_DETAIL. Every detail row under a
                // matching BALANCE row of that date is removed, including rows of accounts the
                // rebuild below does not cover.
                strAccountIdFilter = " AND ACCOUNT_ID LIKE @ACCOUNT_PREFIX";
                string strSqlCommand1 = "DELETE FROM BALANCE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND BALANCE.tran_date = " + Functions.ParseDate(daystart) + " " + strAccountIdFilter + " AND " + strOrganizationFilter + ")";
                DbCommand dbCommandDelete = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand1);
                // The % is appended to the value rather than written in the SQL, so the parameter
                // carries the wildcard. The BALANCE query is a separate command, so it needs the
                // same parameter added again.
                mGARRERIAMain.DbMain.AddInParameter(dbCommandDelete, "@ACCOUNT_PREFIX", DbType.String, accountId + "%");
                mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommandDelete);
            }
            else
            {
                // With no prefix, this branch runs without parameters. Its first EXISTS ties each
                // detail row to a BALANCE row of an account flagged IS_PR_DETAIL.
                string strSqlCommand = "DELETE FROM BALANCE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM BALANCE,DM_ACCOUNT WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND BALANCE.ACCOUNT_ID=DM_ACCOUNT.ACCOUNT_ID AND DM_ACCOUNT.IS_PR_DETAIL=1) AND EXISTS(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND BALANCE.tran_date = " + Functions.ParseDate(daystart) + " " + strAccountIdFilter + " AND " + strOrganizationFilter + ")";
                mGARRERIAMain.DbMain.ExecuteNonQuery(mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommand));
            }
            // The LEFT JOIN brings in IS_PR_DETAIL, and ACCOUNT_ID then exists in both tables, so
            // the shared filter is rewritten to BALANCE.ACCOUNT_ID to keep the column unambiguous.
            // A BALANCE row with no DM_ACCOUNT match has a null IS_PR_DETAIL and is dropped by
            // IS_PR_DETAIL = 1. Sorting by organization and then account sets the order in which
            // detail rows are inserted.
            string strSqlCommandBalance = "SELECT PR_KEY, BALANCE.ACCOUNT_ID, ORGANIZATION_ID, TRAN_DATE, BALANCE.CURRENCY_ID, BALANCE.AMOUNT_DEBIT, BALANCE.AMOUNT_CREDIT FROM BALANCE LEFT JOIN DM_ACCOUNT ON BALANCE.ACCOUNT_ID = DM_ACCOUNT.ACCOUNT_ID " + "" + " WHERE TRAN_DATE = " + Functions.ParseDate(daystart) + " AND " + strOrganizationFilter + " AND IS_PR_DETAIL = 1 " + strAccountIdFilter.Replace("ACCOUNT_ID", "BALANCE.ACCOUNT_ID") + " ORDER BY ORGANIZATION_ID, BALANCE.ACCOUNT_ID";
            DbCommand dbCommand1 = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommandBalance);
            // This 360-second timeout, and the one on each per-account query, apply to scans over
            // the balance and ledger views.
            dbCommand1.CommandTimeout = 360;
            if (accountId != string.Empty)
            {
                mGARRERIAMain.DbMain.AddInParameter(dbCommand1, "@ACCOUNT_PREFIX", DbType.String, accountId + "%");
            }
            mGARRERIAMain.DbMain.LoadDataSet(dbCommand1, dsBalance, "BALANCE");
            // The delete has already run when this throws. A date with no flagged balances
            // therefore ends with its detail rows removed and nothing rebuilt.
            if (dsBalance.Tables["BALANCE"].Rows.Count <= 0)
            {
                throw (new GARRERIAException("DO_NOT_CLOSING_YEAR_BALANCE"));
            }
            string strSqlCommandPr = string.Empty;
            // Account definitions are loaded once, outside the loop, and reused by
            // Dm_Account.IsRelated for every BALANCE_PR row of every balance.
            DataTable dtAccount = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_ID_ULS,ACCOUNT_NAME,ACCOUNT_TYPE_ID,BALANCE_TYPE,PARENT_ACCOUNT_ID,IS_OOB,IS_PR_DETAIL,IS_ITEM", "1=1");
            foreach (DataRow drBalance in dsBalance.Tables["BALANCE"].Rows)
            {
                // This is the first of four loads appended into the same BALANCE_PR table: opening
                // debits at exactly DayStartOfFirstYear, kept positive. The next loads add opening
                // credits negated, then ledger debits, then negated ledger credits. Example for
                // one key: opening debit 500, a year debit of 100 and a year credit of 200 give
                // rows 500, 100 and -200, which net to 400.
                strSqlCommandPr = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID, " +
                                         "SUM(QUANTITY) AS QUANTITY,   " +
                                         "SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                                  "from BALANCE_VIEW " +
                                  "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID = @ACCOUNT_ID " +
                                  " AND " + strOrganizationFilter +
                                  " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                                  " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID";
                DbCommand dbCommandPr = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommandPr);
                dbCommandPr.CommandTimeout = 360;
                mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@ACCOUNT_ID", DbType.String, drBalance["ACCOUNT_ID"].ToString());
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandPr, dsBalance, "BALANCE_PR");

                strSqlCommandPr = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID, " +
                                         "SUM(QUANTITY * (-1)) AS QUANTITY,   " +
                                         "SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
                                  "from BALANCE_VIEW " +
                                  "WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID = @ACCOUNT_ID " +
                                  " AND " + strOrganizationFilter +
                                  " AND TRAN_DATE = " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                                  " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID ";
                dbCommandPr = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommandPr);
                dbCommandPr.CommandTimeout = 360;
                mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@ACCOUNT_ID", DbType.String, drBalance["ACCOUNT_ID"].ToString());
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandPr, dsBalance, "BALANCE_PR");

                // Ledger movements use a half-open range, DayStartOfFirstYear inclusive and
                // daystart exclusive. Entries dated daystart itself are left out of the totals
                // carried into it.
                strSqlCommandPr = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID,  " +
                                         "SUM(QUANTITY) AS QUANTITY,  " +
                                         "SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA " +
                                  "from LEDGER_SUMMARY_VIEW " +
                                  "WHERE DEBIT_CREDIT='" + DebitCredit.DEB + "' AND ACCOUNT_ID = @ACCOUNT_ID " +
                                  " AND " + strOrganizationFilter +
                                  " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                                  " AND TRAN_DATE <" + Functions.ParseDate(daystart) +
                                  " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID ";
                dbCommandPr = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommandPr);
                dbCommandPr.CommandTimeout = 360;
                mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@ACCOUNT_ID", DbType.String, drBalance["ACCOUNT_ID"].ToString());
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandPr, dsBalance, "BALANCE_PR");

                strSqlCommandPr = "select ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID,  " +
                                         "SUM(QUANTITY * (-1)) AS QUANTITY,  " +
                                         "SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_ORIG * (-1)) AS AMOUNT_ORIG, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA " +
                                  "from LEDGER_SUMMARY_VIEW " +
                                  "WHERE DEBIT_CREDIT='" + DebitCredit.CRD + "' AND ACCOUNT_ID = @ACCOUNT_ID " +
                                  " AND " + strOrganizationFilter +
                                  " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.DayStartOfFirstYear) +
                                  " AND TRAN_DATE < " + Functions.ParseDate(daystart) +
                                  " GROUP BY ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID " +
                                  "";
                dbCommandPr = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommandPr);
                dbCommandPr.CommandTimeout = 360;
                mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@ACCOUNT_ID", DbType.String, drBalance["ACCOUNT_ID"].ToString());
                mGARRERIAMain.DbMain.LoadDataSet(dbCommandPr, dsBalance, "BALANCE_PR");               
                //Xóa PR_DETAIL_ID và ITEM_ID nếu tài khoản không có theo dõi
                foreach (DataRow drPr in dsBalance.Tables["BALANCE_PR"].Rows)
                {
                    // The ids are blanked before grouping. All rows of an account that does not
                    // track a dimension then fall under one key and are summed together instead of
                    // being kept apart.
                    if (!Dm_Account.IsRelated(mGARRERIAMain, dtAccount, drPr["ACCOUNT_ID"].ToString(), "IS_PR_DETAIL"))
                    {
                        drPr["PR_DETAIL_ID"] = string.Empty;
                    }
                    if (!Dm_Account.IsRelated(mGARRERIAMain, dtAccount, drPr["ACCOUNT_ID"].ToString(), "IS_ITEM"))
                    {
                        drPr["ITEM_ID"] = string.Empty;
                    }
                }
                //******************************************************************
                //Gom lại nhóm theo ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID
                //******************************************************************
                Functions.GroupTable(dsBalance, "BALANCE_PR", "BALANCE_PR", "ORGANIZATION_ID,ACCOUNT_ID,PR_DETAIL_ID,ITEM_ID", "QUANTITY,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA");
                //Kiểm tra khóa sổ ngày 31/12
                new Balance_Detail(mGARRERIAMain, daystart.Date).CheckLock = false;
                DataView dvPr = null;
                string debitCredit = ShareBusiness.Acc.DebitCredit.DEB;
                // The parent balance picks the case. Debit only (debit > 0, credit 0) is DEB, and
                // figures are written unchanged. Credit only is CRD, and figures are negated.
                // Anything else (both zero or both non-zero) is DEBCRD, which is also negated.
                // Example: AMOUNT_DEBIT 400 with AMOUNT_CREDIT 0 takes the DEB path.
                if (Convert.ToDecimal(drBalance["AMOUNT_DEBIT"]) > 0 && Convert.ToDecimal(drBalance["AMOUNT_CREDIT"]) == 0)
                {
                    debitCredit = ShareBusiness.Acc.DebitCredit.DEB;
                    // Looks among the loaded BALANCE rows for another row of the same account and
                    // organization that carries a credit. If one exists, only detail keys with a
                    // positive net go under this debit balance; a key netting to -50 is skipped.
                    DataView dvBalance = new DataView(dsBalance.Tables["BALANCE"], "ACCOUNT_ID='" + drBalance["ACCOUNT_ID"].ToString() + "' AND ORGANIZATION_ID='" + drBalance["ORGANIZATION_ID"]?.ToString() + "' AND AMOUNT_CREDIT <> 0", string.Empty, DataViewRowState.CurrentRows);
                    if (dvBalance.Count > 0)
                    {
                        //Nếu tồn tại dư bên có thì chỉ lấy bút toán bên Nợ
                        dvPr = new DataView(dsBalance.Tables["BALANCE_PR"], "AMOUNT >0 AND ORGANIZATION_ID = '" + drBalance["ORGANIZATION_ID"].ToString() + "'", "PR_DETAIL_ID, ITEM_ID", DataViewRowState.CurrentRows);
                    }
                    else
                    {
                        //Nếu không tồn tại dư bên có thì lấy tất cả
                        dvPr = new DataView(dsBalance.Tables["BALANCE_PR"], "ORGANIZATION_ID = '" + drBalance["ORGANIZATION_ID"].ToString() + "'", "PR_DETAIL_ID, ITEM_ID", DataViewRowState.CurrentRows);
                    }
                }
                else
                {
                    // Reached when the balance is not debit only. The type becomes DEBCRD below
                    // unless the balance is credit only.
                    debitCredit = ShareBusiness.Acc.DebitCredit.CRD;
                    if (Convert.ToDecimal(drBalance["AMOUNT_CREDIT"]) > 0 && Convert.ToDecimal(drBalance["AMOUNT_DEBIT"]) == 0)
                    {
                        // Mirror of the debit case. When a debit-carrying row exists for the same
                        // account and organization, only keys with a negative net are taken, and
                        // they become positive after negation in the loop.
                        DataView dvBalance = new DataView(dsBalance.Tables["BALANCE"], "ACCOUNT_ID='" + drBalance["ACCOUNT_ID"].ToString() + "' AND ORGANIZATION_ID='" + drBalance["ORGANIZATION_ID"]?.ToString() + "' AND AMOUNT_DEBIT <> 0", string.Empty, DataViewRowState.CurrentRows);
                        if (dvBalance.Count > 0)
                        {
                            //Nếu tồn tại dư bên nợ thì chỉ lấy bút toán bên có
                            dvPr = new DataView(dsBalance.Tables["BALANCE_PR"], "AMOUNT <0 AND ORGANIZATION_ID = '" + drBalance["ORGANIZATION_ID"].ToString() + "'", "PR_DETAIL_ID, ITEM_ID", DataViewRowState.CurrentRows);
                        }
                        else
                        {
                            //Nếu không tồn tại dư bên nợ thì lấy tất cả
                            dvPr = new DataView(dsBalance.Tables["BALANCE_PR"], "ORGANIZATION_ID = '" + drBalance["ORGANIZATION_ID"].ToString() + "'", "PR_DETAIL_ID, ITEM_ID", DataViewRowState.CurrentRows);
                        }
                    }
                    else
                    {
                        //Trường hợp ngược dấu thì lấy tất cả để quyết toán
                        debitCredit = ShareBusiness.Acc.DebitCredit.DEBCRD;
                        // All keys of the organization are taken. The loop negates every type
                        // other than DEB, so here a key netting to 300 is written as -300 and one
                        // netting to -80 as 80.
                        dvPr = new DataView(dsBalance.Tables["BALANCE_PR"], "ORGANIZATION_ID = '" + drBalance["ORGANIZATION_ID"].ToString() + "'", "PR_DETAIL_ID, ITEM_ID", DataViewRowState.CurrentRows);
                    }
                }
                if (dvPr != null)
                {
                    decimal Quantity, Amount, Amount_Orig, Amount_Extra;
                    Quantity = 0;
                    Amount = 0;
                    Amount_Orig = 0;
                    Amount_Extra = 0;
                    // ToTable snapshots the filtered rows in PR_DETAIL_ID, ITEM_ID order, so
                    // inserts follow that order.
                    foreach (DataRow drPr in dvPr.ToTable().Rows)
                    {
                        if (debitCredit == ShareBusiness.Acc.DebitCredit.DEB)
                        {
                            Quantity = Convert.ToDecimal(drPr["QUANTITY"]);
                            Amount = Convert.ToDecimal(drPr["AMOUNT"]);
                            Amount_Orig = Convert.ToDecimal(drPr["AMOUNT_ORIG"]);
                            Amount_Extra = Convert.ToDecimal(drPr["AMOUNT_EXTRA"]);
                        }
                        else
                        {
                            Quantity = Convert.ToDecimal(drPr["QUANTITY"]) * (-1);
                            Amount = Convert.ToDecimal(drPr["AMOUNT"]) * (-1);
                            Amount_Orig = Convert.ToDecimal(drPr["AMOUNT_ORIG"]) * (-1);
                            Amount_Extra = Convert.ToDecimal(drPr["AMOUNT_EXTRA"]) * (-1);
                        }
                        // Each insert creates a new BALANCE_DETAIL record with a fresh Guid key.
                        // FR_KEY holds the parent BALANCE row's PR_KEY, which is the key the
                        // delete statements at the top join on.
                        strSqlCommandPr = "INSERT INTO BALANCE_DETAIL(PR_KEY,FR_KEY,PR_DETAIL_ID,EXPENSE_ID,JOB_ID,WAREHOUSE_ID,ITEM_ID,LOT_NO,RECEIVE_DATE,MANU_DATE,EXPIRE_DATE, " +
                                        "QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,AMOUNT_ORIG,AMOUNT_EXTRA,BANK_ID) " +
                                        "VALUES(@PR_KEY,@FR_KEY,@PR_DETAIL_ID,@EXPENSE_ID,@JOB_ID,@WAREHOUSE_ID,@ITEM_ID,@LOT_NO,@RECEIVE_DATE,@MANU_DATE,@EXPIRE_DATE, " +
                                        "@QUANTITY,@QUANTITY_EXTRA,@UNIT_PRICE,@AMOUNT,@AMOUNT_ORIG,@AMOUNT_EXTRA,@BANK_ID) ";
                        dbCommandPr = mGARRERIAMain.DbMain.GetSqlStringCommand(strSqlCommandPr);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@PR_KEY", DbType.Guid, Guid.NewGuid());
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@FR_KEY", DbType.Guid, (Guid)drBalance["PR_KEY"]);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@PR_DETAIL_ID", DbType.String, drPr["PR_DETAIL_ID"].ToString());
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@EXPENSE_ID", DbType.String, "");
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@JOB_ID", DbType.String, "");
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@WAREHOUSE_ID", DbType.String, "");
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@ITEM_ID", DbType.String, drPr["ITEM_ID"].ToString());
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@LOT_NO", DbType.String, "");
                        // All three dates are set to the opening date. The other dimension
                        // columns, QUANTITY_EXTRA and UNIT_PRICE are written as empty or zero,
                        // because the totals are keyed only by PR_DETAIL_ID and ITEM_ID.
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@RECEIVE_DATE", DbType.Date, daystart.Date);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@MANU_DATE", DbType.Date, daystart.Date);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@EXPIRE_DATE", DbType.Date, daystart.Date);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@QUANTITY", DbType.Decimal, Quantity);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@QUANTITY_EXTRA", DbType.Decimal, 0);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@UNIT_PRICE", DbType.Decimal, 0);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@AMOUNT", DbType.Decimal, Amount);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@AMOUNT_ORIG", DbType.Decimal, Amount_Orig);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@AMOUNT_EXTRA", DbType.Decimal, Amount_Extra);
                        mGARRERIAMain.DbMain.AddInParameter(dbCommandPr, "@BANK_ID", DbType.String, "");
                        try
                        {
                            //Chỉ insert dòng dữ liệu
                            if (strSqlCommandPr != string.Empty)
                            {
                                mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommandPr);
                            }
                        }
                        catch (Exception exc)
                        {
                            throw exc;
                        }
                    }
                }
                // BALANCE_PR must be emptied before the next balance row. Each load appends to it,
                // and the views above filter only by organization, not by account. Without this
                // step, detail rows of one account would also be written under the next one.
                Functions.ClearTable(dsBalance.Tables["BALANCE_PR"]);
            }
            // Releases the working tables once every balance row has been processed.
            Functions.ClearDataSet(dsBalance);
        }
    }
}
