/*
 * Keeps the opening-balance detail rows that hang under a BALANCE header, loads the lookup tables
 * used to edit them, keeps a row's amount columns in step as values are edited, and sums stored
 * balances for a partner or job. The constructors load an empty joined result and then the field
 * list. AddNew stamps each new row with the header key held in Fr_key. The Show methods read
 * DM_ACCOUNT, which LoadOtherDm or RefreshDm must fill first. ValueChanged depends on Currency_Id
 * and the main and second currencies. The static GetBalance overloads query the database directly
 * and use no instance state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class Balance_Detail : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Account of the owning header; the Show methods look up its flags in DM_ACCOUNT.
        /// </summary>
        private string mAccount_id;
        /// <summary>
        /// Currency of the owning header; ValueChanged copies amounts between AMOUNT and
        /// AMOUNT_ORIG only when it equals the main currency.
        /// </summary>
        private string mCurrency_Id;
        private string mDebitCredit;
        /// <summary>
        /// Date passed to the lock check in CheckBusinessRules.
        /// </summary>
        private DateTime mTrandate;
        /// <summary>
        /// When false, CheckBusinessRules skips the period lock check and runs only the base rules.
        /// </summary>
        public bool CheckLock = true;
        public Guid Fr_key
        {
            get { return mFr_key; }
            set { mFr_key = value; }
        }
        /// <summary>
        /// Header key written into fr_key of every row made by AddNew; it stays Guid.Empty until
        /// set.
        /// </summary>
        private Guid mFr_key = Guid.Empty;
        public Balance_Detail(GARRERIAMain ftsmain)
            : base(ftsmain, "Balance_Detail")
        {
            // Without an explicit date, the lock check uses the first day of the first year.
            mTrandate = GARRERIAMain.DayStartOfFirstYear;
            LoadEmptyData();
            LoadFields();
        }
        public Balance_Detail(GARRERIAMain ftsmain, DateTime trandate)
            : base(ftsmain, "Balance_Detail")
        {
            mTrandate = trandate;
            LoadEmptyData();
            LoadFields();
        }
        public string Account_id
        {
            get { return mAccount_id; }
            set { mAccount_id = value; }
        }
        public string Currency_Id
        {
            get { return mCurrency_Id; }
            set { mCurrency_Id = value; }
        }
        public string DebitCredit
        {
            get { return mDebitCredit; }
            set { mDebitCredit = value; }
        }
        public DateTime TranDate
        {
            get { return mTrandate; }
            set { mTrandate = value; }
        }

        /// <summary>
        /// PR_KEY is the only field registered with true as its fourth argument. The three name
        /// columns excluded below come from the joins in the load queries, not from BALANCE_DETAIL.
        /// DETAIL is built as a FieldInfo directly instead of through FieldManager.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<GARRERIA.Base.Systems.FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", System.Data.DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", System.Data.DbType.Guid, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPENSE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JOB_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BANK_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LOT_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RECEIVE_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MANU_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXPIRE_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "QUANTITY_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_PRICE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(new FieldInfo("DETAIL", DbType.String, false, false));


            // These joined name columns are listed as excluded, which keeps them apart from the
            // table's own columns.
            ExcludedFieldList = "PR_DETAIL_NAME,JOB_NAME,BANK_NAME";
        }

        public override void SetRole()
        {
            GARRERIAFunction = GARRERIA.Base.Security.GARRERIAFunctionCollection.BALANCE;
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet lacks it, so repeated calls keep tables
        /// already present. DM_ACCOUNT is limited to active accounts with IS_PARENT=0. DM_PR_DETAIL
        /// uses the filter 1=0, so it gets its columns but no rows.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_BANK,IS_ITEM,IS_VAT,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                GARRERIAMain.TableManager.LoadTableByFilter(DataSet, "DM_PR_DETAIL", "1=0");
            if (DataSet.Tables.IndexOf("DM_JOB") < 0)
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_JOB");
            if (DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_EXPENSE");
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_WAREHOUSE");
            if (DataSet.Tables.IndexOf("DM_ITEM") < 0)
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_ITEM");
            // BANK_NAME here is the bank name and branch joined by a comma and a space, ordered by
            // BANK_ID.
            if (DataSet.Tables.IndexOf("DM_BANK") < 0)
                GARRERIAMain.TableManager.LoadTableByCommand(DataSet, "DM_BANK", "BANK_ID,BANK_NAME", "ACTIVE=1", "SELECT BANK_ID,BANK_NAME + ', ' + BANK_BRANCH AS BANK_NAME FROM DM_BANK WHERE ACTIVE=1 ORDER BY BANK_ID");
        }

        /// <summary>
        /// Reloads the lookups without checking whether they exist. DM_PR_DETAIL is not reloaded.
        /// DM_BANK comes from LoadLocalizedTable here, not from the command in LoadOtherDm that
        /// appends the branch.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_PAYMENT,IS_JOB,IS_EXPENSE,IS_BANK,IS_ITEM,IS_VAT,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_JOB");
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_EXPENSE");
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_WAREHOUSE");
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, "DM_ITEM");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_BANK", "BANK_ID,BANK_NAME", "ACTIVE=1");
        }

        /// <summary>
        /// Links the new row to its header before returning it, so Fr_key must be set before rows
        /// are added.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew();
            row["fr_key"] = Fr_key;
            row.EndEdit();
            return row;
        }

        /// <summary>
        /// IS_PR_DETAIL is the DM_ACCOUNT flag column passed to Dm_Account.IsRelated for the
        /// current Account_id; the other Show methods differ only in the flag they pass.
        /// </summary>
        public bool ShowPrDetail()
        {
            return Dm_Account.IsRelated(DataSet.Tables["DM_ACCOUNT"], Account_id, "IS_PR_DETAIL");
        }

        public bool ShowExpense()
        {
            return Dm_Account.IsRelated(DataSet.Tables["DM_ACCOUNT"], Account_id, "IS_EXPENSE");
        }
        public bool ShowBank()
        {
            return Dm_Account.IsRelated(DataSet.Tables["DM_ACCOUNT"], Account_id, "IS_BANK");
        }
        public bool ShowItem()
        {
            return Dm_Account.IsRelated(DataSet.Tables["DM_ACCOUNT"], Account_id, "IS_ITEM");
        }

        public bool ShowJob()
        {
            return Dm_Account.IsRelated(DataSet.Tables["DM_ACCOUNT"], Account_id, "IS_JOB");
        }

        /// <summary>
        /// Recomputes dependent amounts after an edit to fieldname; other field names change
        /// nothing but still end the edit. The casts need QUANTITY and UNIT_PRICE to hold decimals,
        /// since a DBNull value throws InvalidCastException.
        /// </summary>
        public void ValueChanged(DataRow row, string fieldname)
        {
            switch (fieldname)
            {
                case "QUANTITY":
                case "UNIT_PRICE":
                    // Example: QUANTITY 3 and UNIT_PRICE 12.5 give 37.5, passed through
                    // Functions.Round with TPSTVND as the rounding argument.
                    row["AMOUNT"] = GARRERIA.Base.Utilities.Functions.Round((decimal)row["QUANTITY"] * (decimal)row["UNIT_PRICE"], GARRERIAMain.TPSTVND);
                    // The original-currency amount follows AMOUNT only when the header currency is
                    // the main currency; otherwise AMOUNT_ORIG is left for the user.
                    if (Currency_Id == GARRERIAMain.MainCurrency)
                    {
                        row["AMOUNT_ORIG"] = row["AMOUNT"];
                    }
                    // When the second currency equals the main one, AMOUNT_EXTRA mirrors AMOUNT.
                    if (GARRERIAMain.SecondCurrency == GARRERIAMain.MainCurrency)
                    {
                        row["AMOUNT_EXTRA"] = row["AMOUNT"];
                    }
                    break;
                // For a foreign header currency AMOUNT is unchanged, and AMOUNT_EXTRA is then
                // copied from the existing AMOUNT.
                case "AMOUNT_ORIG":
                    if (Currency_Id == GARRERIAMain.MainCurrency)
                    {
                        row["AMOUNT"] = row["AMOUNT_ORIG"];
                    }
                    if (GARRERIAMain.SecondCurrency == GARRERIAMain.MainCurrency)
                    {
                        row["AMOUNT_EXTRA"] = row["AMOUNT"];
                    }
                    break;
                case "AMOUNT":
                    if (Currency_Id == GARRERIAMain.MainCurrency)
                    {
                        row["AMOUNT_ORIG"] = row["AMOUNT"];
                    }
                    if (GARRERIAMain.SecondCurrency == GARRERIAMain.MainCurrency)
                    {
                        row["AMOUNT_EXTRA"] = row["AMOUNT"];
                    }
                    break;
            }
            // Ends the row edit so the changed values are committed to the row.
            row.EndEdit();
        }


        /// <summary>
        /// Trả về decimal[2]. [0] Orig(ngoại nguyen), [1]: VND(Noi te)
        /// </summary>
        public static Decimal[] GetBalance(GARRERIAMain ftsmain, string pr_detail_id, string pr_detail_type)
        {
            // Stays empty when pr_detail_type matches none of the three types, and the pattern
            // then becomes just "%", matching every account.
            string accountID = string.Empty;


            if (pr_detail_type == GARRERIA.Base.Business.PrDetailType.CUSTOMER)
                accountID = (ftsmain.SystemVars.GetSystemVar("AR_ACCOUNT_ID")).ToString();
            else if (pr_detail_type == GARRERIA.Base.Business.PrDetailType.VENDOR)
                accountID = (ftsmain.SystemVars.GetSystemVar("AP_ACCOUNT_ID")).ToString();
            else
                if (pr_detail_type == GARRERIA.Base.Business.PrDetailType.EMPLOYEE)
                    accountID = (ftsmain.SystemVars.GetSystemVar("ADVANCE_ACCOUNT_ID")).ToString();


            // Sums detail rows for one partner whose header account starts with the chosen account
            // id and whose header date is on or before the start of the current year. The date is
            // built into the text through ParseDate, while the account pattern and partner id are
            // bound as parameters.
            string strSQL = "select SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_DETAIL WHERE EXISTS(SELECT 'TREU' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND BALANCE.ACCOUNT_ID like " + ftsmain.BuildParameterName("ACCOUNT_ID") + " AND TRAN_DATE <=  " + GARRERIA.Base.Utilities.Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + ") AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID");
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
            // Appending "%" makes the LIKE a prefix match, so child accounts under the configured
            // account are included.
            ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountID + "%");
            ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
            DataTable tmpData = ftsmain.DbMain.LoadDataTable(cmd, "BALANCE_DETAIL");
            // SUM returns one row with NULL when no detail matches, so that case falls through to
            // zeros. Only AMOUNT is tested for NULL before both columns are cast. The result is
            // [AMOUNT_ORIG, AMOUNT], the reverse of the query's column order.
            if (tmpData.Rows.Count > 0)
                if (tmpData.Rows[0]["AMOUNT"] != null && tmpData.Rows[0]["AMOUNT"] != DBNull.Value)
                    return new decimal[] { (decimal)tmpData.Rows[0]["AMOUNT_ORIG"], (decimal)tmpData.Rows[0]["AMOUNT"] };
            return new decimal[] { 0, 0 };
        }


        /// <summary>
        /// Trả về decimal[2]. [0] Orig(ngoại nguyen), [1]: VND(Noi te)
        /// </summary>
        public static Decimal[] GetBalance(GARRERIAMain ftsmain, string pr_detail_id, string job_id, string pr_detail_type)
        {
            // Account selection is the same as in the overload above, including the "%" pattern
            // when the type matches none of the three.
            string accountID = string.Empty;


            if (pr_detail_type == GARRERIA.Base.Business.PrDetailType.CUSTOMER)
                accountID = (ftsmain.SystemVars.GetSystemVar("AR_ACCOUNT_ID")).ToString();
            else if (pr_detail_type == GARRERIA.Base.Business.PrDetailType.VENDOR)
                accountID = (ftsmain.SystemVars.GetSystemVar("AP_ACCOUNT_ID")).ToString();
            else
                if (pr_detail_type == GARRERIA.Base.Business.PrDetailType.EMPLOYEE)
                    accountID = (ftsmain.SystemVars.GetSystemVar("ADVANCE_ACCOUNT_ID")).ToString();

            DbCommand cmd;
            string strSQL;

            // A non-empty partner id narrows the sum to that partner and job. An empty one sums
            // the job across all partners. A null id is not equal to string.Empty and takes the
            // first branch.
            if (pr_detail_id != string.Empty)
            {
                strSQL = "select SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_DETAIL WHERE EXISTS(SELECT 'TREU' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND BALANCE.ACCOUNT_ID like " + ftsmain.BuildParameterName("ACCOUNT_ID") + " AND TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + ") AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND JOB_ID=" + ftsmain.BuildParameterName("JOB_ID");
                cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountID + "%");
                ftsmain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                ftsmain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, job_id);
            }
            else
            {
                strSQL = "select SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_ORIG) AS AMOUNT_ORIG from BALANCE_DETAIL WHERE EXISTS(SELECT 'TREU' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND BALANCE.ACCOUNT_ID like " + ftsmain.BuildParameterName("ACCOUNT_ID") + " AND TRAN_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + ") AND JOB_ID=" + ftsmain.BuildParameterName("JOB_ID");
                cmd = ftsmain.DbMain.GetSqlStringCommand(strSQL);
                ftsmain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, accountID + "%");
                ftsmain.DbMain.AddInParameter(cmd, "JOB_ID", DbType.String, job_id);
            }


            // Null handling and the [AMOUNT_ORIG, AMOUNT] order are the same as in the first
            // overload.
            DataTable tmpData = ftsmain.DbMain.LoadDataTable(cmd, "BALANCE_DETAIL");
            if (tmpData.Rows.Count > 0)
                if (tmpData.Rows[0]["AMOUNT"] != null && tmpData.Rows[0]["AMOUNT"] != DBNull.Value)
                    return new decimal[] { (decimal)tmpData.Rows[0]["AMOUNT_ORIG"], (decimal)tmpData.Rows[0]["AMOUNT"] };
            return new decimal[] { 0, 0 };
        }

        /// <summary>
        /// Loads every detail row with no filter. LEFT JOINs keep rows whose partner, job or bank
        /// has no lookup match, leaving the joined name null.
        /// </summary>
        public override void LoadData()
        {
            string strSQL = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME,DM_JOB.JOB_NAME,DM_BANK.BANK_NAME  from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID LEFT JOIN DM_JOB ON " + TableNameOrig + ".JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_BANK ON " + TableNameOrig + ".BANK_ID=DM_BANK.BANK_ID";
            DbCommand cmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            LoadDataByCommand(cmdSelect);

        }

        /// <summary>
        /// WHERE 1=0 returns no rows, which gives an empty table with the joined columns; the
        /// constructors use this.
        /// </summary>
        public override void LoadEmptyData()
        {
            string strSQL = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME,DM_JOB.JOB_NAME,DM_BANK.BANK_NAME  from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID LEFT JOIN DM_JOB ON " + TableNameOrig + ".JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_BANK ON " + TableNameOrig + ".BANK_ID=DM_BANK.BANK_ID WHERE 1=0";
            DbCommand cmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            LoadDataByCommand(cmdSelect);

        }

        /// <summary>
        /// Loads only the details of one header, binding fr_key as a Guid parameter.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            string strSQL = "select " + TableNameOrig + ".*, DM_PR_DETAIL.PR_DETAIL_NAME,DM_JOB.JOB_NAME,DM_BANK.BANK_NAME  from " + TableNameOrig + " LEFT JOIN DM_PR_DETAIL ON " + TableNameOrig + ".PR_DETAIL_ID=DM_PR_DETAIL.PR_DETAIL_ID LEFT JOIN DM_JOB ON " + TableNameOrig + ".JOB_ID=DM_JOB.JOB_ID LEFT JOIN DM_BANK ON " + TableNameOrig + ".BANK_ID=DM_BANK.BANK_ID WHERE fr_key= " + GARRERIAMain.BuildParameterName("fr_key");
            DbCommand cmdSelect = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmdSelect, "fr_key", DbType.Guid, fr_key);
            LoadDataByCommand(cmdSelect);

        }

        /// <summary>
        /// The lock check for BALANCE runs before the base rules. It uses mTrandate, which comes
        /// from the constructor or from TranDate.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if (CheckLock)
                this.GARRERIAMain.Sys_Lock.CheckLock("BALANCE", this.mTrandate);
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Tells whether the header already has a detail row for this partner. A null partner id is
        /// sent as an empty string, so it matches rows whose PR_DETAIL_ID is an empty string but
        /// not rows where it is NULL.
        /// </summary>
        public bool GetCheckExitsBalanceDetailRow(Guid frKey, string prdetailID)
        {
            string strSQL = "SELECT 'TRUE' FROM BALANCE_DETAIL WHERE FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " ";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, frKey);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, prdetailID ?? string.Empty);
            // ExecuteScalar yields the first column of the first row, so any matching row gives
            // the constant, and no match gives null.
            object o = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if (o != null && o != DBNull.Value)
                return true;
            return false;
        }
    }
}
