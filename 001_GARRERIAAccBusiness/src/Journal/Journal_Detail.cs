/*
 * Holds the detail lines of a journal in a DataSet shared with other objects, and reads its
 * account, currency, expense and job lookups from that same DataSet. The constructor registers the
 * columns and wraps separate copies of the account and currency tables. CheckBusinessRules walks
 * every non-deleted line and throws on the first bad one, while DataChanged keeps debit and credit
 * exclusive as single values are edited. SetAllRow, CopyAllRow and RemoveEmptyRows are bulk
 * helpers over the lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Journal
{
    public class Journal_Detail : ObjectBase
    {
        private Dm_Account dm_account;
        public Dm_Currency dm_currency;

        public Journal_Detail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "journal_detail", true)
        {
            LoadFields();
            // A DataTable can belong to only one DataSet, so each lookup is copied before it goes
            // into its own new DataSet. Later changes to the shared tables are not seen by these
            // copies. dm_account and dm_currency must already be in the shared DataSet, or Tables
            // returns null and Copy throws.
            var ds1 = new DataSet();
            DataTable dt1 = this.DataSet.Tables["dm_account"].Copy();
            ds1.Tables.Add(dt1);
            dm_account = new Dm_Account(base.GARRERIAMain, ds1);

            var ds2 = new DataSet();
            DataTable dt2 = this.DataSet.Tables["dm_currency"].Copy();
            ds2.Tables.Add(dt2);
            dm_currency = new Dm_Currency(base.GARRERIAMain, ds2);
        }

        /// <summary>
        /// Quantities, prices, rates and amounts all use DbType.Currency, and the rule checks below
        /// read them back as decimal.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_ULS", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));


            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_DEBIT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_DEBIT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_DEBIT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_CREDIT_ORIG", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_CREDIT", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_CREDIT_EXTRA", DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHAPTER_ID", DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CAPITAL_SOURCE_ID", DbType.String, false));
        }

        /// <summary>
        /// Base rules run first. iIndex counts only non-deleted rows, is passed with each error as
        /// the row position, and advances only after a row passes every check.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            int iIndex = 0;
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string account = row["account_id"].ToString();
                    // Both rate checks read the current row and cast straight to decimal, so each
                    // line is judged by its own rates.
                    if ((decimal)row["exchange_rate"] == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", TableName, "EXCHANGE_RATE", iIndex);
                    }
                    if ((decimal)row["exchange_rate_extra"] == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE_EXTRA", TableName, "EXCHANGE_RATE_EXTRA", iIndex);
                    }
                    // Each debit column clears only its own credit partner. With amount_debit 100
                    // and amount_credit 50, credit becomes 0, but if amount_debit_orig is 0 then
                    // amount_credit_orig keeps its value. The casts need non-null values, since
                    // DBNull throws InvalidCastException.
                    if ((decimal)row["amount_debit"] != decimal.Zero)
                    {
                        row["amount_credit"] = 0;
                        row.EndEdit();
                    }
                    if ((decimal)row["amount_debit_orig"] != decimal.Zero)
                    {
                        row["amount_credit_orig"] = 0;
                        row.EndEdit();
                    }
                    if ((decimal)row["amount_debit_extra"] != decimal.Zero)
                    {
                        row["amount_credit_extra"] = 0;
                        row.EndEdit();
                    }
                    #region 检查科目、费用代码和工程代码 是否为有效代码
                    // The account is checked by the static Dm_Account.IsValidAccount against the
                    // shared DM_ACCOUNT table, not against the private dm_account copy.
                    if (Dm_Account.IsValidAccount(this.DataSet.Tables["DM_ACCOUNT"], account) != true)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID", TableName, "ACCOUNT_ID", iIndex);
                    }
                    // An entered expense code must be a key of dm_expense, and Rows.Find needs
                    // that table to have a primary key. A blank code is allowed only when the
                    // account is not flagged IS_EXPENSE.
                    if (row["expense_id"].ToString().Length != 0)
                    {
                        if (DataSet.Tables["dm_expense"].Rows.Find(row["expense_id"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID", TableName, "EXPENSE_ID", iIndex);
                        }
                    }
                    else if (Dm_Account.IsRelated(this.DataSet.Tables["DM_ACCOUNT"], account, "IS_EXPENSE") == true)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID", TableName, "EXPENSE_ID", iIndex);
                    }

                    // Jobs follow the same rule: a given job_id must exist in dm_job, and a blank
                    // one fails when the account is flagged IS_JOB.
                    if (row["job_id"].ToString().Length != 0)
                    {
                        if (DataSet.Tables["dm_job"].Rows.Find(row["job_id"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", TableName, "JOB_ID", iIndex);
                        }
                    }
                    else if (Dm_Account.IsRelated(this.DataSet.Tables["DM_ACCOUNT"], account, "IS_JOB") == true)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_JOB_ID", TableName, "JOB_ID", iIndex);
                    }
                    iIndex++;
                    #endregion
                }
            }
        }
        /// <summary>
        /// Writes one value into a column of every non-deleted line and ends the edit per row.
        /// Deleted rows are skipped because writing to them throws DeletedRowInaccessibleException.
        /// </summary>
        public void SetAllRow(string fieldname, object fieldvalue)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row[fieldname] = fieldvalue;
                    row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Copies one column into another within each row, filtered by IsValidRow rather than by
        /// row state as in SetAllRow.
        /// </summary>
        public void CopyAllRow(string fieldsource, string fielddes)
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (IsValidRow(row))
                {
                    row[fielddes] = row[fieldsource];
                    row.EndEdit();
                }
            }
        }
        /// <summary>
        /// Removes Added lines whose DESCRIPTION and ACCOUNT_ID are both empty, and DBNull counts
        /// as empty because its ToString is empty. RejectChanges on an Added row takes it out of
        /// the table, which would break the running foreach, so the method recurses after each
        /// removal and returns; three such rows mean four scans. Rows in any other state are kept
        /// even when empty.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow row in DataTable.Rows)
            {
                if (row.RowState == DataRowState.Added && row["DESCRIPTION"].ToString() == string.Empty && row["ACCOUNT_ID"].ToString() == string.Empty)
                {
                    row.RejectChanges();
                    RemoveEmptyRows();
                    return;
                }
            }
        }
        /// <summary>
        /// 借方或贷方不为0时，将另一方清零
        /// </summary>
        public void DataChanged(DataRow row, string fieldname)
        {
            // Any nonzero debit column clears all three credit columns, unlike the one-to-one
            // pairing in CheckBusinessRules. Entering 20 in AMOUNT_DEBIT_ORIG zeroes
            // AMOUNT_CREDIT, AMOUNT_CREDIT_ORIG and AMOUNT_CREDIT_EXTRA. A value of 0 clears
            // nothing, and fieldname is compared case-sensitively, so only these upper-case names
            // trigger it.
            if (fieldname == "AMOUNT_DEBIT" || fieldname == "AMOUNT_DEBIT_ORIG" || fieldname == "AMOUNT_DEBIT_EXTRA")
            {
                if ((decimal)row[fieldname] != 0)
                {
                    row["AMOUNT_CREDIT"] = 0;
                    row["amount_credit_orig"] = 0;
                    row["AMOUNT_CREDIT_EXTRA"] = 0;
                    row.EndEdit();
                }
            }
            // This mirrors the debit case. Each branch runs only for its own names, so at most one
            // side is cleared per call.
            if (fieldname == "AMOUNT_CREDIT" || fieldname == "AMOUNT_CREDIT_ORIG" || fieldname == "AMOUNT_CREDIT_EXTRA")
            {
                if ((decimal)row[fieldname] != 0)
                {

                    row["AMOUNT_DEBIT"] = 0;
                    row["amount_debit_orig"] = 0;
                    row["AMOUNT_DEBIT_EXTRA"] = 0;
                    row.EndEdit();
                }
            }
        }


    }
}
