/*
 * Loads, checks and edits the opening-balance rows for one transaction date, and sums stored
 * balances for an account prefix. The constructor stores TranId and TranDate, then calls
 * LoadFields and then LoadData, so the date filter is in place before the query runs.
 * CheckBusinessRules looks up each row's account, currency and organization in the DM_ACCOUNT,
 * DM_CURRENCY and DM_ORGANIZATION tables, which LoadOtherDm or RefreshDm must first place in the
 * same DataSet. DataChanged keeps each row on one side, debit or credit, and SetAmount copies an
 * edited amount into its sibling currency columns. The static GetBalance queries the database
 * directly and does not use the loaded rows.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Security;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Ledger
{
	public partial class Balance:ObjectBase
	{
        /// <summary>
        /// The date used to filter the rows that LoadData reads, and the date that AddNew writes on
        /// each new row.
        /// </summary>
        private DateTime mTrandate;
        private string mTranId = string.Empty;
        /// <summary>
        /// When true, CheckBusinessRules calls Sys_Lock.CheckLock with TranId and TranDate before
        /// any other check. Callers set it to false to skip that call.
        /// </summary>
        public bool CheckLock = true;

        /// <summary>
        /// TranId and TranDate are assigned before LoadData runs, because LoadData builds its WHERE
        /// clause from TranDate.
        /// </summary>
        public Balance(GARRERIAMain ftsmain,string tran_id,DateTime tran_date):base(ftsmain,"Balance")
        {
            TranId = tran_id;
            TranDate = tran_date;
            LoadFields();
            LoadData();
        }

        public DateTime TranDate
        {
            get{return mTrandate;}
            set{mTrandate = value;}
        }

        public string TranId
        {
            get{return mTranId;}
            set{mTranId = value;}
        }

        /// <summary>
        /// Builds the column list from scratch on each call. PR_KEY is the only field registered
        /// with true as its fourth argument. DETAIL is built directly as a FieldInfo rather than
        /// fetched through FieldManager.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.PR_KEY, DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.ORGANIZATION_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.TRAN_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.TRAN_DATE, DbType.Date, false));        
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.ACCOUNT_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.CURRENCY_ID, DbType.String, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.AMOUNT_DEBIT, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.AMOUNT_CREDIT, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.AMOUNT_DEBIT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.AMOUNT_CREDIT_ORIG, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.AMOUNT_DEBIT_EXTRA, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.AMOUNT_CREDIT_EXTRA, DbType.Currency, false));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, Fields.EXCHANGE_RATE, DbType.Currency, false));
            FieldCollection.Add(new FieldInfo(Fields.DETAIL,DbType.String,false,false));           
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.BALANCE;
        }
        /// <summary>
        /// Runs the lock check first, then the base rules, then normalizes and validates each row
        /// that is not deleted. The counter i advances only for rows that are not deleted, so the
        /// index carried by an exception is the row's position among those rows. For example, if
        /// the first row is deleted, the third row in the table is reported as index 1.
        /// </summary>
        public override void CheckBusinessRules()
        {
            if(CheckLock == true)
                GARRERIAMain.Sys_Lock.CheckLock(TranId,TranDate);
            base.CheckBusinessRules ();
            int i = 0;
            foreach(DataRow row in DataTable.Rows)
            {
                if(row.RowState != DataRowState.Deleted)
                {
                    // Each debit/credit pair is cleared on its own. A row with AMOUNT_DEBIT 100,
                    // AMOUNT_DEBIT_ORIG 0 and AMOUNT_CREDIT_ORIG 50 keeps its 50, because only
                    // AMOUNT_CREDIT is zeroed.
                    if((decimal)row[Fields.AMOUNT_DEBIT] != 0)
                    {
                        row[Fields.AMOUNT_CREDIT] = 0;
                        row.EndEdit();
                    }
                    if((decimal)row[Fields.AMOUNT_DEBIT_ORIG] != 0)
                    {
                        row[Fields.AMOUNT_CREDIT_ORIG] = 0;
                        row.EndEdit();
                    }
                    if((decimal)row[Fields.AMOUNT_DEBIT_EXTRA] != 0)
                    {
                        row[Fields.AMOUNT_CREDIT_EXTRA] = 0;
                        row.EndEdit();
                    }
                    // Rows.Find searches by the lookup table's primary key, so DM_ACCOUNT must
                    // already be loaded with a key. It is loaded with ACTIVE=1 AND IS_PARENT=0, so
                    // inactive accounts and parent accounts fail here.
                    if(this.DataSet.Tables[Tables.DM_ACCOUNT].Rows.Find(row[Fields.ACCOUNT_ID]) == null)
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_ACCOUNT_ID",TableName,Fields.ACCOUNT_ID,i);
                    }
                    if(DataSet.Tables[Tables.DM_CURRENCY].Rows.Find(row[Fields.CURRENCY_ID]) == null)
                    {
                        throw new GARRERIAException(null,"MSG_INVALID_CURRENCY_ID",TableName,Fields.CURRENCY_ID,i);
                    }
                    // A missing organization is only an error when the system runs in
                    // multi-organization mode.
                    if (DataSet.Tables[Tables.DM_ORGANIZATION].Rows.Find(row[Fields.ORGANIZATION_ID]) == null && GARRERIAMain.IsMultiOrganization)
                    {
                        throw new GARRERIAException(null, "MSG_INVALID_ORGANIZATION_ID", TableName, Fields.ORGANIZATION_ID, i);
                    }
                    i = i +1;
                }
                
            }
        }

        /// <summary>
        /// The new row gets this object's TranDate and TranId, the current user's organization and
        /// an exchange rate of 1. CURRENCY_ID is set to MainCurrency only when foreign currency is
        /// turned off; otherwise it keeps whatever the base AddNew gave it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.AddNew ();
            row[Fields.TRAN_DATE] = TranDate;
            row[Fields.TRAN_ID] = TranId;
            row[Fields.ORGANIZATION_ID] = GARRERIAMain.UserInfo.OrganizationID;
            if(!GARRERIAMain.UseForeignCurrency)
            {
                row[Fields.CURRENCY_ID] = GARRERIAMain.MainCurrency;	
            }
            row[Fields.EXCHANGE_RATE] = 1;
            row.EndEdit();
            return row;
        }


        /// <summary>
        /// Loads each lookup table only when the DataSet does not already have it, so tables
        /// already present are reused. RefreshDm reloads all three tables every time.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf(Tables.DM_ACCOUNT) < 0)
            {
                // When SHOW_ACCOUNT_ID_NAME_ULS is true, the select list builds ACCOUNT_NAME in
                // SQL from the account name, '-', ACCOUNT_ID_ULS, ':' and ACCOUNT_NAME_ULS.
                // Because the result is aliased back to ACCOUNT_NAME, consumers read the same
                // column name in both branches. The system variable is cast straight to bool.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_ACCOUNT,"ACCOUNT_ID," + Dm_Account.Fields.ACCOUNT_NAME + " + '-' +  ACCOUNT_ID_ULS" + " + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_ACCOUNT, "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
                }
            }
            
            if (DataSet.Tables.IndexOf(Tables.DM_CURRENCY) < 0)
            {
                GARRERIAMain.TableManager.LoadOrganizationTable(DataSet,Tables.DM_CURRENCY);
            }

            if (DataSet.Tables.IndexOf(Tables.DM_ORGANIZATION) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_ORGANIZATION, "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
            }
            
        }

        /// <summary>
        /// Same queries as LoadOtherDm, but they run even when the tables already exist, so the
        /// lookups pick up changes made in the database.
        /// </summary>
        public override void RefreshDm()
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_ACCOUNT,"ACCOUNT_ID," + Dm_Account.Fields.ACCOUNT_NAME + " + '-' +  ACCOUNT_ID_ULS" + " + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_ACCOUNT, "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            }
            GARRERIAMain.TableManager.LoadOrganizationTable(DataSet, Tables.DM_CURRENCY);
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, Tables.DM_ORGANIZATION, "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "1=1");
        }

        /// <summary>
        /// Keeps a row on one side. A nonzero value in any debit column zeroes all three credit
        /// columns, and a nonzero credit zeroes all three debit columns. For example, setting
        /// AMOUNT_CREDIT_ORIG to 200 sets AMOUNT_DEBIT, AMOUNT_DEBIT_ORIG and AMOUNT_DEBIT_EXTRA to
        /// 0. Entering zero changes nothing, and other field names are ignored.
        /// </summary>
        public void DataChanged(DataRow row, string fieldname)
        {
            switch(fieldname)
            {
                case Fields.AMOUNT_DEBIT:
                case Fields.AMOUNT_DEBIT_ORIG:
                case Fields.AMOUNT_DEBIT_EXTRA:
                    {
                        if((decimal)row[fieldname] != 0)
                        {
                            row[Fields.AMOUNT_CREDIT] = 0;
                            row[Fields.AMOUNT_CREDIT_ORIG] = 0;
                            row[Fields.AMOUNT_CREDIT_EXTRA] = 0;
                            row.EndEdit();

                        }
                        break;
                    }
                case Fields.AMOUNT_CREDIT:
                case Fields.AMOUNT_CREDIT_ORIG:
                case Fields.AMOUNT_CREDIT_EXTRA:
                    {
                        if((decimal)row[fieldname] != 0)
                        {
                            row[Fields.AMOUNT_DEBIT] = 0;
                            row[Fields.AMOUNT_DEBIT_ORIG] = 0;
                            row[Fields.AMOUNT_DEBIT_EXTRA] = 0;
                            row.EndEdit();
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Copies an edited amount to its sibling columns. The base and ORIG columns mirror each
        /// other only when the row's currency equals MainCurrency. EXTRA is copied from the base
        /// column only when MainCurrency equals SecondCurrency.
        /// </summary>
        public void SetAmount(DataRow row, string fieldname)
        {
            switch(fieldname)
            {
                case Fields.AMOUNT_DEBIT:
                    {
                        if(GARRERIAMain.MainCurrency == row[Fields.CURRENCY_ID].ToString())
                        {
                            row[Fields.AMOUNT_DEBIT_ORIG] = row[Fields.AMOUNT_DEBIT];
                        }
                        if(GARRERIAMain.MainCurrency == GARRERIAMain.SecondCurrency)
                        {
                            row[Fields.AMOUNT_DEBIT_EXTRA] = row[Fields.AMOUNT_DEBIT];
                        }

                        break;
                    }
                case Fields.AMOUNT_CREDIT:
                    {
                        if(GARRERIAMain.MainCurrency == row[Fields.CURRENCY_ID].ToString())
                        {
                            row[Fields.AMOUNT_CREDIT_ORIG] = row[Fields.AMOUNT_CREDIT];
                        }
                        if(GARRERIAMain.MainCurrency == GARRERIAMain.SecondCurrency)
                        {
                            row[Fields.AMOUNT_CREDIT_EXTRA] = row[Fields.AMOUNT_CREDIT];
                        }
                        break;
                    }
                // The EXTRA copy reads AMOUNT_DEBIT after the step above. If main, second and row
                // currencies are all equal, entering ORIG 500 sets the base column to 500 and then
                // EXTRA to 500. If the row's currency differs, EXTRA receives whatever
                // AMOUNT_DEBIT already held.
                case Fields.AMOUNT_DEBIT_ORIG:
                    {
                        if(GARRERIAMain.MainCurrency == row[Fields.CURRENCY_ID].ToString())
                        {
                            row[Fields.AMOUNT_DEBIT] = row[Fields.AMOUNT_DEBIT_ORIG];
                        }
                        if(GARRERIAMain.MainCurrency == GARRERIAMain.SecondCurrency)
                        {
                            row[Fields.AMOUNT_DEBIT_EXTRA] = row[Fields.AMOUNT_DEBIT];
                        }
                        break;
                    }
                case Fields.AMOUNT_CREDIT_ORIG:
                    {
                        if(GARRERIAMain.MainCurrency == row[Fields.CURRENCY_ID].ToString())
                        {
                            row[Fields.AMOUNT_CREDIT] = row[Fields.AMOUNT_CREDIT_ORIG];
                        }
                        if(GARRERIAMain.MainCurrency == GARRERIAMain.SecondCurrency)
                        {
                            row[Fields.AMOUNT_CREDIT_EXTRA] = row[Fields.AMOUNT_CREDIT];
                        }
                        break;
                    }

            }
            // Runs for every field name, including names that match no case.
            row.EndEdit();

        }

        /// <summary>
        /// Uses FieldList instead of * when FieldList is set. Rows are filtered by TRAN_DATE alone,
        /// with the date written into the SQL by Functions.ParseDate; TranId is not part of the
        /// filter. The organization filter is added only when the user has an organization and
        /// multi-organization mode is on. Sorting by ACCOUNT_ID happens only when IdField is
        /// non-empty.
        /// </summary>
        public override void LoadData()
        {
            string sql = "select * from " + TableNameOrig;
            if(FieldList.Length != 0)
            {
                sql = "select " + FieldList + " from " + TableNameOrig;
            }
            sql = sql + " WHERE TRAN_DATE = " + Functions.ParseDate(TranDate);
            if (GARRERIAMain.UserInfo.OrganizationID != string.Empty && GARRERIAMain.IsMultiOrganization)
            {
                sql = sql + " AND " + GetOrganizationFilter();
            }
            if(Condittion.Length !=0)
            {
                sql = sql + " AND " + Condittion;
            }
            if(IdField.Length != 0)
                sql = sql + string.Format(" order by {0}", Fields.ACCOUNT_ID);
            LoadDataByCommand(GARRERIAMain.DbMain.GetSqlStringCommand(sql));
        }

        /// <summary>
        /// Chooses the debit side when AMOUNT_DEBIT is above zero, and the credit side otherwise,
        /// including when both are zero. It then loads the detail rows keyed by this row's PR_KEY.
        /// It returns true if there are no detail rows, or if the AMOUNT, AMOUNT_ORIG and
        /// AMOUNT_EXTRA sums all equal the chosen side's three amounts. For example, a debit of
        /// 1000 with details of 600 and 400 passes on the base amount, while details totalling 999
        /// give false.
        /// </summary>
        public bool IsValidDetail(DataRow row)
        {
            decimal debcrd;
            decimal debcrd_orig;
            decimal debcrd_extra;
            string debitcredit; 
            if((decimal)row[Fields.AMOUNT_DEBIT] > 0)
            {
                debitcredit= DebitCredit.DEB;
                debcrd = (decimal)row[Fields.AMOUNT_DEBIT];
                debcrd_orig = (decimal)row[Fields.AMOUNT_DEBIT_ORIG];
                debcrd_extra = (decimal)row[Fields.AMOUNT_DEBIT_EXTRA];
            }
            else
            {
                debitcredit = DebitCredit.CRD;
                debcrd = (decimal)row[Fields.AMOUNT_CREDIT];
                debcrd_orig = (decimal)row[Fields.AMOUNT_CREDIT_ORIG];
                debcrd_extra = (decimal)row[Fields.AMOUNT_CREDIT_EXTRA];
            }
            Balance_Detail balance_detail = new Balance_Detail(GARRERIAMain);
            balance_detail.Fr_key = (Guid) row[Fields.PR_KEY];
            balance_detail.Account_id = row[Fields.ACCOUNT_ID].ToString();
            balance_detail.Currency_Id = row[Fields.CURRENCY_ID].ToString();
            balance_detail.DebitCredit = debitcredit;
            balance_detail.LoadDataByFrkey(balance_detail.Fr_key);
            if(balance_detail.DataTable.Rows.Count > 0)
            {
                if(debcrd != balance_detail.SumColumn(Balance_Detail.Fields.AMOUNT) || debcrd_orig != balance_detail.SumColumn(Balance_Detail.Fields.AMOUNT_ORIG) || debcrd_extra != balance_detail.SumColumn(Balance_Detail.Fields.AMOUNT_EXTRA))
                    return false;
                else return true;
            }
            else return true;

        }

        /// <summary>
        /// Returns {original amount, base amount}, each summed as debit minus credit. The sums
        /// cover every account whose ID starts with account_id (a LIKE 'account_id%' match), dated
        /// on or before DayStartOfCurrentYear. An empty currency_id sums all currencies; any other
        /// value restricts the sum to that currency.
        /// </summary>
        public static decimal[] GetBalance(GARRERIAMain ftsmain, string account_id, string currency_id)
        {
            string sql;
            DbCommand cmd;
            if(currency_id == string.Empty)
            {
                sql = string.Format("select SUM({0}-{1}) as {2}, SUM({3}-{4}) as {5} from BALANCE WHERE ACCOUNT_ID LIKE {6} and TRAN_DATE <= " +
                    Functions.ParseDate(ftsmain.DayStartOfCurrentYear),
                    Fields.AMOUNT_DEBIT_ORIG, Fields.AMOUNT_CREDIT_ORIG, Fields.AMOUNT_ORIG, Fields.AMOUNT_DEBIT, Fields.AMOUNT_CREDIT, Fields.AMOUNT, ftsmain.BuildParameterName(Fields.ACCOUNT_ID));
                cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                ftsmain.DbMain.AddInParameter(cmd, Fields.ACCOUNT_ID, DbType.String, account_id + "%");
            }
            else
            {
                sql = "select SUM(AMOUNT_DEBIT_ORIG-AMOUNT_CREDIT_ORIG) as AMOUNT_ORIG, SUM(AMOUNT_DEBIT-AMOUNT_CREDIT) as AMOUNT from BALANCE WHERE ACCOUNT_ID LIKE " + ftsmain.BuildParameterName(Fields.ACCOUNT_ID) + " and TRAN_DATE <= " + 
                    Functions.ParseDate(ftsmain.DayStartOfCurrentYear) + " AND  CURRENCY_ID=" + ftsmain.BuildParameterName(Fields.CURRENCY_ID);
                cmd = ftsmain.DbMain.GetSqlStringCommand( sql);
                ftsmain.DbMain.AddInParameter(cmd, Fields.ACCOUNT_ID, DbType.String, account_id + "%");
                ftsmain.DbMain.AddInParameter(cmd, Fields.CURRENCY_ID, DbType.String, currency_id);
            }
            DataTable tmp = ftsmain.DbMain.LoadDataTable(cmd, "BALANCE");
            // SUM over no matching rows yields one row holding NULL, so a DBNull AMOUNT leads to
            // the zero-filled array {0, 0}.
            if(tmp.Rows.Count > 0 && tmp.Rows[0][Fields.AMOUNT] != DBNull.Value)
            {
                // The balance type is read for account_id as passed, not for each account the
                // prefix matched. With debits 300 and credits 500 the sum is -200: a DEBCRD type
                // returns 200 (the absolute value), DEB returns -200, and any other type returns
                // 200 (the sign flipped).
                string balance_type = Dm_Account.GetBalanceType(ftsmain,account_id);
                if (string.Compare(balance_type, DebitCredit.DEBCRD) == 0)
                {
                    decimal amount_orig = Convert.ToDecimal(tmp.Rows[0][Fields.AMOUNT_ORIG]);
                    decimal amount = Convert.ToDecimal(tmp.Rows[0][Fields.AMOUNT]);
                    return new decimal[] { amount_orig >= 0 ? amount_orig : amount_orig * -1, amount >= 0 ? amount : amount * -1 };
                }
                else if(string.Compare(balance_type,DebitCredit.DEB)==0)
                {
                    return new decimal[]{Convert.ToDecimal(tmp.Rows[0][Fields.AMOUNT_ORIG]),Convert.ToDecimal(tmp.Rows[0][Fields.AMOUNT])};
                }
                else
                {
                    return new decimal[]{Convert.ToDecimal(tmp.Rows[0][Fields.AMOUNT_ORIG])*-1,Convert.ToDecimal(tmp.Rows[0][Fields.AMOUNT])*-1};
                }

               
            }
            else
            {
                return  new decimal[2];
            }
        }

        /// <summary>
        /// Searches the loaded rows, not the database, and returns the first row that matches the
        /// account and currency and has a nonzero amount on the requested side. Both account IDs
        /// are trimmed, but the currency argument is compared untrimmed against the trimmed row
        /// value. A debitcredit other than DEB or CRD always gives null.
        /// </summary>
        public DataRow GetBalanceRow(string accountid, string currencyid, string debitcredit)
        {
            foreach(DataRow row in DataTable.Rows)
            {
                if(accountid.Trim() == row[Fields.ACCOUNT_ID].ToString().Trim() && currencyid == row[Fields.CURRENCY_ID].ToString().Trim())
                {
                    if(debitcredit == DebitCredit.DEB)
                    {
                        if((decimal)row[Fields.AMOUNT_DEBIT] != 0)
                            return row;
                    }
                    else if(debitcredit == DebitCredit.CRD)
                    {
                        if((decimal)row[Fields.AMOUNT_CREDIT] != 0)
                            return row;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Queries the BALANCE table directly and returns true when at least one row exists for the
        /// account, date and organization. Null IDs are sent as empty strings, and the date is
        /// written into the SQL text through Functions.ParseDate.
        /// </summary>
        public bool GetCheckExitsBalanceRow(string accountid, DateTime daystart,string organizationID)
        {
            string strSQL = "SELECT 'TRUE' FROM BALANCE WHERE ACCOUNT_ID = " + GARRERIAMain.BuildParameterName(Fields.ACCOUNT_ID) + " AND TRAN_DATE = " + Functions.ParseDate(daystart) + " AND ORGANIZATION_ID = " + GARRERIAMain.BuildParameterName(Fields.ORGANIZATION_ID);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
            GARRERIAMain.DbMain.AddInParameter(cmd, Fields.ACCOUNT_ID, DbType.String, accountid ?? string.Empty);
            GARRERIAMain.DbMain.AddInParameter(cmd, Fields.ORGANIZATION_ID, DbType.String, organizationID ?? string.Empty);
            Object obj = GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if(null != obj && obj != DBNull.Value)
            {
                return true;   
            }
            return false;
        }
	}
}
