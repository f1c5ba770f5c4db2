/*
 * Holds the detail lines of a voucher as rows of the "voucher_detail" table in a shared DataSet,
 * and describes, validates, defaults and loads them. The VoucherManager given at construction
 * supplies the lookup tables (DM_ACCOUNT, dm_expense, dm_job, dm_currency) through GetDm, and the
 * validation and VAT searches read them. The field list is built in the constructor. Rows are
 * loaded empty by LoadEmptyData or by parent key through LoadDataByFrkey, and both queries add a
 * computed CURRENT_BALANCE column that the field list excludes. CheckBusinessRules walks the live
 * rows and throws on the first rule a row breaks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Tools;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Voucher
{
    [Serializable()]
    public partial class Voucher_Detail : ObjectBase
    {
        #region members
        /// <summary>
        /// Source of every lookup table these methods read through GetDm; it is set only in the
        /// constructor, so the validation and VAT methods depend on a non-null manager being passed
        /// in.
        /// </summary>
        private VoucherManager mVoucherManager;
        #endregion
        #region properties
        #endregion
        #region constructor
        /// <summary>
        /// The base is bound to the "voucher_detail" table, then the manager is stored and the
        /// field list is built, so both are ready before any other method runs.
        /// </summary>
        public Voucher_Detail(GARRERIAMain ftsmain, DataSet ds, VoucherManager voucherManager)
            : base(ftsmain, ds, "voucher_detail", true)
        {
            this.mVoucherManager = voucherManager;
            this.LoadFields();
        }
        #endregion
        #region methods
        /// <summary>
        /// Each column is registered with its name and DbType, and amounts, prices and rates use
        /// DbType.Currency. PR_KEY is the only field added with the flag set to true.
        /// CURRENT_BALANCE is listed last so it appears in the collection, but it comes from the
        /// AMOUNT*0 alias in the load queries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LIST_ORDER", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_NO", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DESCRIPTION_ULS", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CREDIT", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TAX_OFFICE_ID", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID_CREDIT", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID_CREDIT", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID_CREDIT", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID_CREDIT", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REFERENCE_AMOUNT", DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_COST", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_COST", DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENCY_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE_EXTRA", DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUDGET", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BUDGET_EXTRA", DbType.Currency, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NUM_DAYS", DbType.Int32, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_RATE", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT_ORIG", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_AMOUNT", DbType.Currency, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_ACCOUNT_ID_DEBIT", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INTEREST_ACCOUNT_ID_CREDIT", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHAPTER_ID", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CAPITAL_SOURCE_ID", DbType.String, false));

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CURRENT_BALANCE", DbType.Currency, false));
            // Marks the computed CURRENT_BALANCE column as excluded, because it is selected as an
            // alias rather than read from the table.
            this.ExcludedFieldList = "CURRENT_BALANCE";
        }
        /// <summary>
        /// The base rules run first. Then each row that is not deleted is checked in a fixed order:
        /// the debit side (account, expense, job, quantity), the credit side in the same pattern,
        /// and then currency and both exchange rates. The first failure throws a GARRERIAException
        /// naming the message key, table, column and live-row position, so later rows are not
        /// checked once one fails.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            DataRow row;
            int index = 0;
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {
                    // ToString on a DBNull cell gives an empty string, so a missing account id
                    // reaches IsValidAccount as "".
                    String accountId = dr["account_id_debit"].ToString();
                    if (!Dm_Account.IsValidAccount(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_DEBIT", TableName, "ACCOUNT_ID_DEBIT", index);
                    }

                    // An expense id, when present, must match a primary key in dm_expense. When it
                    // is blank, the account must not carry the IS_EXPENSE flag, so an
                    // expense-flagged account cannot be saved without an expense id.
                    if (dr["expense_id_debit"].ToString().Length!=0)
                    {
                        if (mVoucherManager.GetDm("dm_expense").Rows.Find(dr["expense_id_debit"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID_DEBIT", TableName, "EXPENSE_ID_DEBIT", index);
                        }
                    }
                    else
                    {
                        if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_EXPENSE"))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID_DEBIT", TableName, "EXPENSE_ID_DEBIT", index);
                        }
                    }
                    // The job id is optional and is looked up in dm_job only when it is non-empty.
                    if (dr["job_id_debit"].ToString().Length != 0 && mVoucherManager.GetDm("dm_job").Rows.Find(dr["job_id_debit"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_JOB_ID_DEBIT", TableName, "JOB_ID_DEBIT", index);
                    }
                    
                    // A zero quantity is rejected when the debit account is flagged IS_QUANTITY.
                    // For example, QUANTITY 0 on such an account throws MSG_INVALID_QUANTITY,
                    // while QUANTITY 2 passes.
                    if((decimal)dr["QUANTITY"]==0 && Dm_Account.IsRelated(this.GARRERIAMain, mVoucherManager.GetDm("DM_ACCOUNT"),accountId,"IS_QUANTITY"))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY", TableName, "QUANTITY", index);
                    }
                    // The job is looked up again to read its REQUIRE_QUANTITY flag. When no job
                    // row matches, row is null and this quantity check is skipped.
                    row = mVoucherManager.GetDm("DM_JOB").Rows.Find(dr["job_id_debit"]);
                    if (row != null && (decimal)dr["QUANTITY"] == 0 && (short)row["REQUIRE_QUANTITY"] == 1)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY", TableName, "QUANTITY", index);
                    }


                    // The credit side repeats the debit checks using the credit columns and the
                    // *_CREDIT message keys, while the quantity messages stay the same.
                    accountId = dr["account_id_credit"].ToString();
                    if (!Dm_Account.IsValidAccount(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ACCOUNT_ID_CREDIT", TableName, "ACCOUNT_ID_CREDIT", index);
                    }

                    if (dr["expense_id_credit"].ToString().Length != 0)
                    {
                        if (mVoucherManager.GetDm("dm_expense").Rows.Find(dr["expense_id_credit"]) == null)
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID_CREDIT", TableName, "EXPENSE_ID_CREDIT", index);
                        }
                    }
                    else
                    {
                        if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_EXPENSE"))
                        {
                            throw new GARRERIAException(null, "MSG_INVALID_EXPENSE_ID_CREDIT", TableName, "EXPENSE_ID_CREDIT", index);
                        }
                    }
                    // As on the debit side, a blank credit job id skips the existence check.
                    if (dr["job_id_credit"].ToString().Length != 0 && mVoucherManager.GetDm("dm_job").Rows.Find(dr["job_id_credit"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_JOB_ID_CREDIT", TableName, "JOB_ID_CREDIT", index);
                    }
                    if ((decimal)dr["QUANTITY"] == 0 && Dm_Account.IsRelated(mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_QUANTITY"))
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY", TableName, "QUANTITY", index);
                    }
                    // A credit job whose REQUIRE_QUANTITY is 1 also rejects a zero quantity,
                    // independent of any account flag.
                    row = mVoucherManager.GetDm("DM_JOB").Rows.Find(dr["job_id_credit"]);
                    if (row != null && (decimal)dr["QUANTITY"] == 0 && (short)row["REQUIRE_QUANTITY"] == 1)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_QUANTITY", TableName, "QUANTITY", index);
                    }



                    // The currency must exist in dm_currency, and neither exchange rate may be
                    // zero. A row created by AddNew, with rates of 1 and the main currency, passes
                    // these checks.
                    if (mVoucherManager.GetDm("dm_currency").Rows.Find(dr["currency_id"]) == null)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_CURRENCY_ID", TableName, "CURRENCY_ID", index);
                    }
                    if ((decimal)dr["EXCHANGE_RATE"] == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE", TableName, "EXCHANGE_RATE", index);
                    }
                    if ((decimal)dr["EXCHANGE_RATE_EXTRA"] == 0)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_EXCHANGE_RATE_EXTRA", TableName, "EXCHANGE_RATE_EXTRA", index);
                    }

                    // index counts only non-deleted rows, so the position passed to
                    // GARRERIAException is the row's place among live rows, not its index in
                    // DataTable.Rows.
                    index++;
                }
            }
        }
        /// <summary>
        /// The new row comes from the base. When foreign currency is in use, a currency already
        /// placed in the row is kept and the main currency fills it only if it is blank, for
        /// example if it holds just spaces. Without foreign currency, the currency is always forced
        /// to the main currency. Both rates start at 1 so the nonzero-rate rules hold, and EndEdit
        /// ends the edit before the row is returned.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow row=base.AddNew();
            if (this.GARRERIAMain.UseForeignCurrency)
            {
                if (row["CURRENCY_ID"].ToString().Trim().Length == 0)
                {
                    row["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
                }
            }
            else
            {
                row["CURRENCY_ID"] = this.GARRERIAMain.MainCurrency;
            }
            row["exchange_rate"] = 1;
            row["EXCHANGE_RATE_EXTRA"] = 1;
            
            row.EndEdit();
            return row;
        }
        /// <summary>
        /// Copies the value of one column into another on every row that IsValidRow accepts, for
        /// example CopyAllRow("AMOUNT_ORIG", "AMOUNT"). The two columns must accept the same
        /// values, and rows rejected by IsValidRow keep their target value.
        /// </summary>
        public void CopyAllRow(String fieldsource, String fielddes)
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (this.IsValidRow(dr))
                {
                    dr[fielddes] = dr[fieldsource];
                    dr.EndEdit();
                }
            }
        }
        /// <summary>
        /// A row counts as empty when it is newly added, has no description, and lacks either its
        /// debit or its credit account. RejectChanges on an Added row removes it from the table,
        /// which changes the collection the foreach is walking. For that reason the method restarts
        /// itself and returns after each removal: with three empty rows it makes four passes, and
        /// the last pass finds none.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added && dr["DESCRIPTION"].ToString() == String.Empty)
                {
                    if (dr["ACCOUNT_ID_DEBIT"].ToString() == String.Empty || dr["ACCOUNT_ID_CREDIT"].ToString() == String.Empty)
                    {
                        dr.RejectChanges();
                        this.RemoveEmptyRows();
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true when any live row debits a VAT-flagged account whose balance type is DEB,
        /// or credits a VAT-flagged account whose balance type is CRD. The test is the same one
        /// GetVatRow uses, so the result equals GetVatRow() != null. An empty table gives false.
        /// </summary>
        public bool VATRelated()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    String accountId = dr["account_id_debit"].ToString();
                
                    if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId,"IS_VAT") &&
                        Dm_Account.GetBalanceType(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId) == DebitCredit.DEB)
                    {
                        return true;
                    }
                    accountId = dr["account_id_credit"].ToString();
                    if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_VAT") &&
                        Dm_Account.GetBalanceType(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId) == DebitCredit.CRD)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns the first live row, in table order, that passes the VAT test in VATRelated. It
        /// returns null when no row does or when the table is empty.
        /// </summary>
        public DataRow GetVatRow()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    String accountId = dr["account_id_debit"].ToString();

                    if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_VAT") &&
                        Dm_Account.GetBalanceType(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId) == DebitCredit.DEB)
                    {
                        return dr;
                    }
                    accountId = dr["account_id_credit"].ToString();
                    if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_VAT") &&
                        Dm_Account.GetBalanceType(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId) == DebitCredit.CRD)
                    {
                        return dr;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first live row that fails both VAT tests, which is the counterpart of
        /// GetVatRow. Each row matching either test is skipped with continue. The result is null
        /// when every live row is a VAT row or when there are none.
        /// </summary>
        public DataRow GetAmountRow()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                if (dr.RowState != DataRowState.Deleted)
                {

                    String accountId = dr["account_id_debit"].ToString();

                    if (Dm_Account.IsRelated(this.GARRERIAMain, 
                        this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_VAT") &&
                        Dm_Account.GetBalanceType(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId) == DebitCredit.DEB)
                    {
                        continue; ;
                    }
                    accountId = dr["account_id_credit"].ToString();
                    if (Dm_Account.IsRelated(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId, "IS_VAT") &&
                        Dm_Account.GetBalanceType(this.GARRERIAMain, this.mVoucherManager.GetDm("DM_ACCOUNT"), accountId) == DebitCredit.CRD)
                    {
                        continue ;
                    }
                    return dr;
                }
            }
            return null;
        }
        /// <summary>
        /// The condition 1=0 returns no rows, so only the schema, plus the AMOUNT*0 CURRENT_BALANCE
        /// column, is loaded. The query uses TableNameOrig, but the result is stored under
        /// TableName. LoadOtherDm then runs after DataTable is set.
        /// </summary>
        public override void LoadEmptyData()
        {
            String sqlCommandStr = "select *,AMOUNT*0 AS CURRENT_BALANCE from " + this.TableNameOrig + " where 1=0";
            this.GARRERIAMain.DbMain.LoadDataSet(this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommandStr), this.DataSet, this.TableName);
            this.DataTable = this.DataSet.Tables[this.TableName];
            this.LoadOtherDm();
        }
        /// <summary>
        /// Existing rows are cleared first so the loaded rows replace any earlier voucher's lines
        /// rather than merging with them. The fr_key parameter name comes from BuildParameterName,
        /// so its syntax follows the database in use. Ordering by list_order is added only when a
        /// table with a LIST_ORDER column already exists, so a first load into a null DataTable is
        /// not sorted.
        /// </summary>
        public void LoadDataByFrkey(Guid frkey, System.Data.Common.DbTransaction tran)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            String sqlCommandStr = "select voucher_detail.*,AMOUNT*0 AS CURRENT_BALANCE from voucher_detail where fr_key= " + this.GARRERIAMain.BuildParameterName("fr_key");
            if (this.DataTable != null)
            if (this.DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
            {
                sqlCommandStr += " order by list_order";
            }
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommandStr);
            // Binding the command to the caller's transaction makes the read run inside that
            // transaction on its connection.
            dbCommand.Transaction = tran;
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", this.IdFieldType, frkey);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName, tran);
            // DataTable is reread from the DataSet because LoadDataSet may create the table on a
            // first load.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        /// <summary>
        /// Same query and ordering rule as the transactional overload, but without a transaction.
        /// The key is passed as an object with IdFieldType.
        /// </summary>
        public override void LoadDataByFrkey(object frkey)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            String sqlCommandStr = "select voucher_detail.*,AMOUNT*0 AS CURRENT_BALANCE from voucher_detail  where fr_key= " + this.GARRERIAMain.BuildParameterName("fr_key");
            if (this.DataTable != null)
            if (this.DataTable.Columns.IndexOf("LIST_ORDER") >= 0)
            {
                sqlCommandStr += " order by list_order";
            }
            System.Data.Common.DbCommand dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(sqlCommandStr);
            this.GARRERIAMain.DbMain.AddInParameter(dbCommand, "fr_key", this.IdFieldType, frkey);
            this.GARRERIAMain.DbMain.LoadDataSet(dbCommand, this.DataSet, this.TableName);
            // DataTable is refreshed from the DataSet for the same reason as in the transactional
            // overload.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion

    }
}
