/*
 * Maintains ledger postings and checks customer credit limits. RemoveAllWithAccount deletes a
 * transaction's ledger rows that touch one account within a date range, and Update inserts the
 * entries held in ledgerObjectList as new ledger rows. When data logging is on for a multi-site
 * setup, both first fill the shared mDataLog table with one zipped XML snapshot per affected row
 * and then write it to DATA_LOG. RemovePayment clears sale or purchase payment allocations tied to
 * one ledger line. IsOverCreditLimit combines GetPRAccountBalance, which adds an opening balance
 * from PAYMENT_BALANCE_VIEW to this year's ledger movements, with a limit from GetCreditLimit or
 * GetCreditLimitByItemClass1, where a limit of -1 means no check.
 */
using System;
using System.Linq;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Global;
using GARRERIA.Global.Classes;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// Deletes ledger rows whose TRAN_ID equals tran_id, whose TRAN_DATE lies between daystart
        /// and dayend inclusive, and where accountid appears as either ACCOUNT_ID or
        /// ACCOUNT_ID_CONTRA, limited by the organization filter. tran may be null; the delete then
        /// runs with a null transaction, and the log rows are written either with tran or, in
        /// multi-user mode without one, as their own transactional update.
        /// </summary>
        public void RemoveAllWithAccount(string tran_id, DateTime daystart, DateTime dayend, string accountid, DbTransaction tran)
        {
            // The filter is SQL text appended after AND in both the select and the delete, so both
            // statements cover the same organizations.
            string organizationfilter = Dm_Organization.GetOrganizationFilter(mGARRERIAMain, mDmOrganization);
            // Both ends of the range are checked against the lock for tran_id before anything is
            // read or deleted.
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, daystart);
            mGARRERIAMain.Sys_Lock.CheckLock(tran_id, dayend);

            // Xử lý ghi log - ENGAS 2021
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                // Keys are read before the delete below because afterwards the same criteria would
                // match no rows and nothing could be logged. Dates are inlined through ParseDate,
                // while the IDs go in as parameters.
                string sql = "select PR_KEY_LEDGER from ledger where tran_id=" + this.mGARRERIAMain.BuildParameterName("tran_id") +
                    " and tran_date >= " + Functions.ParseDate(daystart) + " and tran_date <= " + Functions.ParseDate(dayend) +
                    " and (account_id=" + this.mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + this.mGARRERIAMain.BuildParameterName("account_id_contra") +
                    ") and " + organizationfilter;
                DbCommand cm=this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.AddInParameter(cm, "tran_id", System.Data.DbType.String, tran_id);
                // The same account is bound twice, once per placeholder name, so the OR can test
                // both columns with one value.
                this.mGARRERIAMain.DbMain.AddInParameter(cm, "account_id", System.Data.DbType.String, accountid);
                this.mGARRERIAMain.DbMain.AddInParameter(cm, "account_id_contra", System.Data.DbType.String, accountid);
                DataTable data;
                // When a transaction is given the read joins it, so it sees changes made earlier
                // in that transaction.
                if (tran != null)
                    data = this.mGARRERIAMain.DbMain.LoadDataTable(cm, "LEDGER", tran);
                else
                    data = this.mGARRERIAMain.DbMain.LoadDataTable(cm, "LEDGER");

                // mDataLog is a field shared with Update; it is emptied here so rows gathered by
                // earlier calls are not written with this delete.
                this.mDataLog.Clear();
                foreach (DataRow row in data.Rows)
                {
                    // A fresh instance of the type registered under LEDGER carries only the
                    // deleted row's key and the DELETED state, not the full row as in Update.
                    object ledgerLogObject = Activator.CreateInstance(((ClassInfo)Registrator.Hash["LEDGER"]).Type);
                    bool isWrite = false;
                    // A log row is produced only when IsRequiredField is true for LEDGER;
                    // otherwise the object built above is dropped.
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("LEDGER"))
                    {
                        isWrite = true;
                        ((GARRERIA.Global.Interface.IHead)ledgerLogObject).DataState = DataState.DELETED;
                        ((GARRERIA.Global.Interface.IHead)ledgerLogObject).IdValue = row["PR_KEY_LEDGER"];
                    }

                    if (isWrite)
                    {
                        // Each log row records the table name, the current time, the zipped XML of
                        // the object, IS_UPLOAD 0 and the upper-cased user ID.
                        DataRow r = this.mDataLog.NewRow();
                        r["TABLE_NAME"] = "LEDGER";
                        r["LOG_TIME"] = DateTime.Now;
                        r["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(ledgerLogObject));
                        r["IS_UPLOAD"] = 0;
                        r["USER_ID"] = this.mGARRERIAMain.UserInfo.UserID.ToUpper();
                        // A child site stores an empty IS_DOWNLOAD; otherwise IS_DOWNLOAD gets one
                        // character per workstation.
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            r["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadInfo=string.Empty;
                            // NUMBER_WORKSTATION sets the string length: with 3 workstations the
                            // value is 000 when IsNameField is true for LEDGER and 111 otherwise;
                            // with 0 it stays empty.
                            int numberWorkStation = Convert.ToInt32(this.mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (this.mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                            {
                                for (int index = 0; index < numberWorkStation; index++)
                                {
                                    downloadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int index = 0; index < numberWorkStation; index++)
                                {
                                    downloadInfo += "1";
                                }
                            }
                            r["IS_DOWNLOAD"] = downloadInfo;
                        }
                        r.EndEdit();
                        this.mDataLog.Rows.Add(r);
                    }

                }
            }
            // Uses the same WHERE clause as the key select above, so the logged keys and the
            // deleted rows come from the same criteria.
            string query = "delete from ledger where tran_id=" + this.mGARRERIAMain.BuildParameterName("tran_id") +
                " and tran_date >= " + Functions.ParseDate(daystart) + " and tran_date <= " + Functions.ParseDate(dayend) +
                " and (account_id=" + this.mGARRERIAMain.BuildParameterName("account_id") + " or account_id_contra=" + this.mGARRERIAMain.BuildParameterName("account_id_contra") +
                ") and " + organizationfilter;

            DbCommand dbCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(query);
            this.mGARRERIAMain.DbMain.AddInParameter(dbCommand, "tran_id", System.Data.DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(dbCommand, "account_id", System.Data.DbType.String, accountid);
            this.mGARRERIAMain.DbMain.AddInParameter(dbCommand, "account_id_contra", System.Data.DbType.String, accountid);
            // Runs under tran, which may be null.
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, tran);

            // Ghi nhật ký - ENGAS 2021
            if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.MultiUser)
            {
                if (mDataLog.Rows.Count > 0)
                {
                    // In multi-user mode without a caller transaction, the DATA_LOG insert runs as
                    // its own transaction through UpdateBehavior.Transactional; with one, it joins
                    // tran and so commits or rolls back together with the delete.
                    if (tran != null)
                    {
                        this.mGARRERIAMain.DbMain.UpdateTable(mDataLog, this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                        mDataLog.Clear();
                    }
                    else
                    {
                        this.mGARRERIAMain.DbMain.UpdateTable(mDataLog, this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, UpdateBehavior.Transactional);
                        mDataLog.Clear();
                    }
                }
            }
            else
            {
                // Outside multi-user mode the log insert goes through tran whether or not it is
                // null.
                if (mDataLog.Rows.Count > 0)
                {
                    this.mGARRERIAMain.DbMain.UpdateTable(mDataLog, this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                    // Clearing after the write leaves mDataLog empty for the next caller.
                    mDataLog.Clear();
                }
            }
        }

        /// <summary>
        /// Turns the entries in ledgerObjectList into new ledger rows and inserts them in one
        /// batch. CheckBusinessRules runs first with a null argument, entries rejected by IsTrung
        /// or carrying no amount are skipped, and the optional DATA_LOG entries are written before
        /// the ledger rows.
        /// </summary>
        public void Update()
        {
            // Kiểm tra sự hợp lệ của chứng từ - ENGAS 2021
            CheckBusinessRules(null);                        
            // The DataSet only carries the ledger table to UpdateDataSet and is cleared at the
            // end.
            DataSet ls = new DataSet();

            // Thêm bảng giao dịch vào DataSet - ENGAS 2021
            ls.Tables.Add(this.mBlankLedger.Clone());            
            // Clone copies the blank ledger's columns without its rows, so the table starts empty;
            // it is looked up by the same name that UpdateDataSet uses below.
            DataTable ledgerTable = ls.Tables["ledger"];

            // Chèn từng dòng giao dịch vào Ledger - ENGAS 2021
            foreach (LedgerObject ledgerEntry in this.ledgerObjectList)
            {
                // Kiểm tra dòng giao dịch có bị lặp lại hay không, tham chiếu IsTrung() - ENGAS 2021
                if (IsTrung(ledgerEntry) == false)
                {
                    // An entry is kept when Is_Product_Cost is 1 or any of Amount, Amount_Orig or
                    // Amount_Extra is nonzero; an all-zero entry without the product-cost flag
                    // produces no row.
                    if (ledgerEntry.Is_Product_Cost==1 || ledgerEntry.Amount != 0 || ledgerEntry.Amount_Orig != 0 || ledgerEntry.Amount_Extra != 0)
                    {
                        DataRow Row = ledgerTable.NewRow();                        
                        // Every inserted row gets a new GUID as PR_KEY_LEDGER, separate from the
                        // source entry's Pr_Key stored in pr_key.
                        Row["PR_KEY_LEDGER"] = Guid.NewGuid();
                        Row["pr_key"] = ledgerEntry.Pr_Key;                        
                        Row["Pr_Key_Detail"] = ledgerEntry.Pr_Key_Detail;
                        Row["Pos_Shift_Pr_Key"] = ledgerEntry.Pos_Shift_Pr_Key;
                        Row["Organization_ID"] = ledgerEntry.Organization_ID;
                        Row["Tran_ID"] = ledgerEntry.Tran_ID;
                        Row["Tran_Date"] = ledgerEntry.Tran_Date;
                        Row["Receive_Date"] = ledgerEntry.Receive_Date;
                        Row["Tran_No"] = ledgerEntry.Tran_No;
                        Row["Tran_ID"] = ledgerEntry.Tran_ID;
                        Row["Register_Date"] = ledgerEntry.Register_Date;
                        Row["Register_No"] = ledgerEntry.Register_No;
                        Row["Reference_No"] = ledgerEntry.Reference_No;
                        Row["Reference_Amount"] = ledgerEntry.Reference_Amount;
                        Row["Contract_No"] = ledgerEntry.Contract_No;
                        Row["Contract_Date"] = ledgerEntry.Contract_Date;
                        Row["Vat_Tran_No"] = ledgerEntry.Vat_Tran_No;
                        // A null Vat_Tran_Date is written explicitly as DBNull.Value.
                        if (ledgerEntry.Vat_Tran_Date == null)
                            Row["Vat_Tran_Date"] = DBNull.Value;
                        else
                            Row["Vat_Tran_Date"] = ledgerEntry.Vat_Tran_Date;
                        Row["Vat_Tran_Serie"] = ledgerEntry.Vat_Tran_Serie;
                        Row["Payment_Method_Id"] = ledgerEntry.Payment_Method_Id;
                        Row["Payment_Term_Id"] = ledgerEntry.Payment_Term_Id;
                        Row["Payment_Date"] = ledgerEntry.Payment_Date;
                        Row["Contact_Person"] = ledgerEntry.Contact_Person;
                        Row["Address"] = ledgerEntry.Address;
                        Row["Comments"] = ledgerEntry.Comments;
                        Row["Description"] = ledgerEntry.Description;
                        Row["Description_Uls"] = ledgerEntry.Description_Uls;
                        Row["Pr_Detail_ID"] = ledgerEntry.Pr_Detail_ID;
                        Row["Quantity"] = ledgerEntry.Quantity;
                        Row["Expense_ID"] = ledgerEntry.Expense_ID;
                        Row["Bank_ID"] = ledgerEntry.Bank_ID;
                        Row["Job_ID"] = ledgerEntry.Job_ID;
                        Row["Capital_Source_ID"] = ledgerEntry.Capital_Source_ID;
                        Row["Chapter_ID"] = ledgerEntry.Chapter_ID;
                        Row["Item_ID"] = ledgerEntry.Item_ID;
                        Row["Item_Op_ID"] = ledgerEntry.Item_Op_ID;
                        Row["Debit_Credit"] = ledgerEntry.Debit_Credit;
                        Row["Account_ID"] = ledgerEntry.Account_ID;
                        Row["Account_ID_Contra"] = ledgerEntry.Account_ID_Contra;

                        // Kiểm tra đơn vị tiền tệ trên trên tài khoản cuối - ENGAS 2021
                        string currenycyId = Dm_Account.GetCurrencyID(this.mGARRERIAMain, this.mDmAccount, ledgerEntry.Account_ID);

                        // Hạch toán đồng bản vị (tiền gốc = tiền tệ phát sinh) - ENGAS 2021
                        if (currenycyId == string.Empty || currenycyId == ledgerEntry.Currency_ID)
                        {
                            // Same currency, or an account with no currency set: the entry's
                            // original-currency prices, amounts, currency and rates are copied
                            // unchanged.
                            Row["Unit_Price"] = ledgerEntry.Unit_Price;
                            Row["Unit_Price_Orig"] = ledgerEntry.Unit_Price_Orig;
                            // In both branches Amount_Extra takes the entry's value only when the
                            // main and second currencies differ; when they are the same it repeats
                            // Amount.
                            Row["Amount"] = ledgerEntry.Amount;
                            Row["Amount_Orig"] = ledgerEntry.Amount_Orig;
                            // Hạch toán ngoại tệ 2 (tiền 2 = tiền tệ phát sinh)
                            if (mGARRERIAMain.MainCurrency != mGARRERIAMain.SecondCurrency)
                                Row["Amount_Extra"] = ledgerEntry.Amount_Extra;
                            else
                                Row["Amount_Extra"] = ledgerEntry.Amount;
                            Row["Currency_ID"] = ledgerEntry.Currency_ID;
                            Row["Exchange_Rate"] = ledgerEntry.Exchange_Rate;
                            Row["Exchange_Rate_Extra"] = ledgerEntry.Exchange_Rate_Extra;
                            Row["Exchange_Rate_Cost"] = ledgerEntry.Exchange_Rate_Cost;
                            Row["Amount_Cost"] = ledgerEntry.Amount_Cost;
                        }

                        // Hạch toán khác bản vị (tiền gốc != tiền tệ phát sinh) - ENGAS 2021
                        else
                        {
                            // Account currency differs from the entry's: the original-currency
                            // columns repeat the base values, Currency_ID becomes the main
                            // currency and Exchange_Rate 1. For example, an entry with Amount
                            // 2,300 and Amount_Orig 100 is stored with both Amount and Amount_Orig
                            // at 2,300.
                            Row["Unit_Price"] = ledgerEntry.Unit_Price;
                            Row["Unit_Price_Orig"] = ledgerEntry.Unit_Price;
                            Row["Amount"] = ledgerEntry.Amount;
                            Row["Amount_Orig"] = ledgerEntry.Amount;
                            // Hạch toán ngoại tệ 2 (tiền 2 = tiền tệ phát sinh)
                            if (mGARRERIAMain.MainCurrency != mGARRERIAMain.SecondCurrency)
                                Row["Amount_Extra"] = ledgerEntry.Amount_Extra;
                            else
                                Row["Amount_Extra"] = ledgerEntry.Amount;
                            
                            Row["Currency_ID"] = mGARRERIAMain.MainCurrency;
                            Row["Exchange_Rate"] = 1;
                            Row["Exchange_Rate_Extra"] = ledgerEntry.Exchange_Rate_Extra;
                            Row["Exchange_Rate_Cost"] = ledgerEntry.Exchange_Rate_Cost;
                            Row["Amount_Cost"] = ledgerEntry.Amount_Cost;
                        }
                        Row["Is_Booked"] = ledgerEntry.Is_Booked;
                        Row["Is_Product_Cost"] = ledgerEntry.Is_Product_Cost;
                        Row["RECEIVE_DATE"] = ledgerEntry.Receive_Date;                        
                        // For accounts whose first three characters match the literal and for two
                        // specific Item_Op_ID values, PR_DETAIL_ID is replaced by the value from
                        // Dm_Organization_Mapping.GetPrDetailID, overriding the entry's
                        // Pr_Detail_ID set above. The Length check keeps Substring from throwing
                        // on IDs shorter than three characters.
                        if (ledgerEntry.Account_ID.Length >= 3 && ledgerEntry.Account_ID.Substring(0, 3) == "641")
                        {
                            if (ledgerEntry.Item_Op_ID == "13000013" || ledgerEntry.Item_Op_ID == "13000022")//kho2,3
                            {
                                Row["PR_DETAIL_ID"] = Dm_Organization_Mapping.GetPrDetailID(this.mGARRERIAMain);
                            }                            
                        }
                        // Rows are only added to the in-memory table here; nothing reaches the
                        // database until UpdateDataSet.
                        ledgerTable.Rows.Add(Row);
                    }
                }
            }

            // Ghi nhật ký - ENGAS 2021
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                // Log rows are built from ledgerTable after filtering, so only rows that are about
                // to be inserted are logged.
                this.mDataLog.Clear();
                foreach (DataRow row in ledgerTable.Rows)
                {
                    // The ClassInfo's IdField names the row column used as the log key.
                    ClassInfo cls = (ClassInfo)Registrator.Hash["LEDGER"];
                    object ledgerLogObject = Activator.CreateInstance(cls.Type);

                    bool isWrite = false;
                    // Unlike RemoveAllWithAccount, the gate here is IsVisibleField, and the logged
                    // object is filled from the new row through CopyObjectFromDataRow rather than
                    // carrying only its key.
                    if (this.mGARRERIAMain.CommunicateManager.IsVisibleField("LEDGER"))
                    {
                        isWrite = true;
                        ((GARRERIA.Global.Interface.IHead)ledgerLogObject).DataState = DataState.NEW;
                        ((GARRERIA.Global.Interface.IHead)ledgerLogObject).IdValue = row[cls.IdField];
                        GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(row, ledgerLogObject);
                    }

                    if (isWrite)
                    {
                        // Same log row layout as in RemoveAllWithAccount: table name, time, zipped
                        // XML, IS_UPLOAD 0, upper-cased user and an IS_DOWNLOAD string.
                        DataRow r = this.mDataLog.NewRow();
                        r["TABLE_NAME"] = "LEDGER";
                        r["LOG_TIME"] = DateTime.Now;
                        r["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(ledgerLogObject));
                        r["IS_UPLOAD"] = 0;
                        r["USER_ID"] = this.mGARRERIAMain.UserInfo.UserID.ToUpper();
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            r["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadInfo = string.Empty;
                            // With 2 workstations IS_DOWNLOAD becomes 00 or 11, depending on
                            // IsNameField.
                            int numberWorkStation = Convert.ToInt32(this.mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (this.mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                            {
                                for (int index = 0; index < numberWorkStation; index++)
                                {
                                    downloadInfo += "0";
                                }
                            }
                            else
                            {
                                for (int index = 0; index < numberWorkStation; index++)
                                {
                                    downloadInfo += "1";
                                }
                            }
                            r["IS_DOWNLOAD"] = downloadInfo;
                        }
                        r.EndEdit();
                        this.mDataLog.Rows.Add(r);
                    }

                }
                // The log is written before the ledger rows, with UpdateBehavior.Standard and no
                // DbTransaction from this method.
                this.mGARRERIAMain.DbMain.UpdateTable(this.mDataLog, this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", this.mDataLog, "PR_KEY"), null, null, UpdateBehavior.Standard);
            }

            // Gửi DataSet đi Update vào CSDL - ENGAS 2021
            this.mGARRERIAMain.DbMain.UpdateDataSet(ls, "ledger", this.mGARRERIAMain.DbMain.CreateInsertCommand("ledger", ledgerTable, ""), null, null, UpdateBehavior.Standard);
            // The insert command was generated from ledgerTable's own columns with an empty key
            // name; once it has been sent, ls is cleared.
            Functions.ClearDataSet(ls);

        }

        /// <summary>
        /// Undoes payment allocations linked to one ledger line. Only two cases act: a sale-payment
        /// account on the credit side, or a purchase-payment account on the debit side; any other
        /// account or side returns without touching the database. In either case the ledger line is
        /// loaded with GetLedgerObject inside tran, a payment manager is built for it, and when
        /// that manager holds payment rows they are cleared and the change is saved under the same
        /// tran.
        /// </summary>
        public static void RemovePayment(GARRERIAMain ftsmain, DataTable dmaccount, string tran_id, object prkeydetail, string account_id, string debitcredit, DbTransaction tran)
        {
            if (Dm_Account.IsSalePayment(dmaccount, account_id) == true && debitcredit == DebitCredit.CRD)
            {
                // The fifth argument is an empty string, and the side is fixed to CRD to match the
                // test above.
                LedgerObject o = GetLedgerObject(ftsmain, tran_id, prkeydetail, account_id, string.Empty, DebitCredit.CRD, tran);
                SalePaymentManager salePaymentmanager = new SalePaymentManager(ftsmain, o, null, false);
                // With no payment rows there is nothing to clear, so UpdatePayment is not called.
                if(salePaymentmanager.Sale_Payment.DataTable.Rows.Count>0)
                {
                    salePaymentmanager.ClearPayment();
                    salePaymentmanager.UpdatePayment(tran);
                }
            }
            else
                if (Dm_Account.IsPurchasePayment(dmaccount, account_id) == true && debitcredit == DebitCredit.DEB)
                {
                    // Mirror of the sale branch, using the debit side and the purchase payment
                    // manager.
                    LedgerObject o = GetLedgerObject(ftsmain, tran_id, prkeydetail, account_id, string.Empty, DebitCredit.DEB, tran);
                    PurchasePaymentManager purchasePaymentManager = new PurchasePaymentManager(ftsmain, o, null, false);
                    if (purchasePaymentManager.Purchase_Payment.DataTable.Rows.Count > 0)
                    {
                        purchasePaymentManager.ClearPayment();
                        purchasePaymentManager.UpdatePayment(tran);
                    }
                }
        }

        /// <summary>
        /// Returns debit minus credit for accounts starting with account_id, one PR_DETAIL_ID and
        /// the given organization. It has two parts: balances in PAYMENT_BALANCE_VIEW dated after
        /// one year before the current year's start and up to that start, plus ledger movements
        /// from the year's start through todate. For example, opening debits 500, opening credits
        /// 200, ledger debits 100 and ledger credits 50 give 500 - 200 + 100 - 50 = 350.
        /// </summary>
        public static decimal GetPRAccountBalance(GARRERIAMain ftsmain, DataTable dmorganization, string organizationid, string account_id, string prdetailid, DateTime todate)
        {
            string organizationfilter = Dm_Organization.GetOrganizationFilter(ftsmain, dmorganization, organizationid);
            // Each of the four sub-queries yields one SUM. Credits are negated inside SQL, so the
            // C# loop only has to add.
            string sql = "(select SUM(AMOUNT) AS AMOUNT from PAYMENT_BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.DEB +
                "' AND ACCOUNT_ID LIKE " + ftsmain.BuildParameterName("account_id") +
                " AND " + organizationfilter +
                " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                " AND BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) +
                " AND BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1)) +
                ")";

            // UNION ALL keeps equal sums from different parts; a plain UNION would collapse two
            // identical values into one.
            sql += " UNION ALL " +
                " (SELECT SUM(AMOUNT * (-1)) AS AMOUNT from PAYMENT_BALANCE_VIEW WHERE DEBIT_CREDIT='" + DebitCredit.CRD +
                "' AND ACCOUNT_ID LIKE " + ftsmain.BuildParameterName("account_id") +
                " AND " + organizationfilter +
                " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                " AND BALANCE_DATE <= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) +
                " AND BALANCE_DATE > " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear.AddYears(-1)) +
                ")";

            // Ledger movements count from the current year's first day inclusive, where the
            // opening-balance window ends.
            sql += " UNION ALL " +
               " (SELECT SUM(AMOUNT) AS AMOUNT from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.DEB +
               "' AND ACCOUNT_ID LIKE " + ftsmain.BuildParameterName("account_id") +
               " AND " + organizationfilter +
               " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
               " AND TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) +
               " AND TRAN_DATE <= " + Functions.ParseDate(todate) +
               ")";

            sql += " UNION ALL " +
                " (SELECT SUM(AMOUNT * (-1)) AS AMOUNT from LEDGER WHERE DEBIT_CREDIT='" + DebitCredit.CRD +
                "' AND ACCOUNT_ID LIKE " + ftsmain.BuildParameterName("account_id") +
                " AND " + organizationfilter +
                " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                " AND TRAN_DATE >= " + Functions.ParseDate(ftsmain.DayStartOfCurrentYear) +
                " AND TRAN_DATE <= " + Functions.ParseDate(todate) +
                ")";

            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            // The trailing % makes account_id a prefix, so a value of A1 matches A1, A12 and A1X.
            // Each placeholder name is bound once, though it is used in all four sub-queries.
            ftsmain.DbMain.AddInParameter(cmd, "account_id", System.Data.DbType.String, account_id + "%");
            ftsmain.DbMain.AddInParameter(cmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
            DataTable result = ftsmain.DbMain.LoadDataTable(cmd, "tmp");
            decimal amount; amount = 0;
            // SUM over no matching rows returns NULL, so such parts add nothing; with no data at
            // all the result is 0.
            foreach (DataRow row in result.Rows)
            {
                if (row["AMOUNT"] != null)
                {
                    if (row["AMOUNT"] != System.DBNull.Value)
                    {
                        amount += (decimal)(row["AMOUNT"]);
                    }
                }
            }
            return amount;
        }        

        /// <summary>
        /// Returns true when the balance from GetPRAccountBalance breaks the limit for this
        /// PR_DETAIL_ID. itemid is passed on as the item class ID when CREDIT_LIMIT_BY_ITEM_CLASS1
        /// is set. A limit of -1 disables the check, a limit of 0 flags any positive balance
        /// regardless of newamount, and any other limit is compared with the balance plus
        /// newamount.
        /// </summary>
        public static bool IsOverCreditLimit(GARRERIAMain ftsmain, DataTable dmorganization, string organizationid, string accountid, string prdetailid, string itemid, decimal newamount, DateTime todate)
        {
            decimal AccountBalance = GetPRAccountBalance(ftsmain, dmorganization, organizationid, accountid, prdetailid, todate);
            decimal CreditLimit; CreditLimit = 0;
            // The system variable is cast directly to bool, so it must hold a boolean value.
            if ((bool)ftsmain.SystemVars.GetSystemVar("CREDIT_LIMIT_BY_ITEM_CLASS1")==true)
                CreditLimit = GetCreditLimitByItemClass1(ftsmain, organizationid, accountid, prdetailid, itemid, todate);
            else
                CreditLimit = GetCreditLimit(ftsmain, organizationid, accountid, prdetailid, todate);

            if (CreditLimit != -1)
            {
                // Example: limit 0 and balance 10 give true even when newamount is 0; a balance of
                // 0 or less gives false.
                if (CreditLimit == 0)//hang mem
                {
                    if (AccountBalance > CreditLimit)
                        return true;
                    else
                        return false;
                }
                else
                {
                    // Example: balance 800, newamount 300 and limit 1000 give 1100 > 1000, so
                    // true; with newamount 200 the sum equals the limit and the result is false.
                    if (AccountBalance + newamount > CreditLimit)
                        return true;
                    else
                        return false;
                }
            }
            else
                return false;
        }

        // Lấy hạn mức Tín dụng theo SBO và ngành hàng - ENGAS 2021
        public static decimal GetCreditLimitByItemClass1(GARRERIAMain ftsmain, string organizationid, string accountid, string prdetailid, string itemclass1id, DateTime todate)
        {
            // Lấy hạn mức thanh toán trong view DM_SBO
            string sql = "select TOP 1 SBO_DETAIL.CREDIT_LIMIT,SBO_DETAIL.PAYMENT_TERM_ID from SBO INNER JOIN SBO_DETAIL ON SBO.PR_KEY=SBO_DETAIL.FR_KEY INNER JOIN DM_ITEM ON SBO_DETAIL.ITEM_ID=DM_ITEM.ITEM_ID WHERE STATUS = '" + SBOStatus.OPEN +
                "' AND APPROVE_DATE <= " + Functions.ParseDate(todate) +
                " AND RELEASE_DATE >= " + Functions.ParseDate(todate) +
                " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                " AND ITEM_CLASS1_ID=" + ftsmain.BuildParameterName("item_class1_id");
            // Matches an open SBO whose approve and release dates enclose todate, for this
            // PR_DETAIL_ID and an item whose DM_ITEM row has the given ITEM_CLASS1_ID. Without a
            // match the defaults below stay in place and 0 is returned.
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
            ftsmain.DbMain.AddInParameter(cmd, "item_class1_id", System.Data.DbType.String, itemclass1id);
            DataTable SboCreditData = ftsmain.DbMain.LoadDataTable(cmd, "DM_SBO");
            // Defaults are limit 0, DAY terms and 0 due days; these hold when no SBO row or no
            // payment term row is found.
            decimal sboCreditLimit; sboCreditLimit = 0;
            string paymentType = DateType.DAY;
            int dueDays = 0;
            if (SboCreditData.Rows.Count > 0)
            {
                // The SBO_DETAIL limit is kept as the result unless the FIXED_DATE_NEXT_MONTH
                // branch below replaces it with a ledger sum, or the day-based test turns a 0
                // into -1.
                sboCreditLimit = (decimal)SboCreditData.Rows[0]["CREDIT_LIMIT"];
                // The payment term row supplies DUE_DATE_TYPE, where an empty value counts as DAY,
                // and DUE_DAYS, which the cast requires to be an int column.
                string paymenttermid = SboCreditData.Rows[0]["PAYMENT_TERM_ID"].ToString();
                DataRow r = ObjectBase.GetRowByID(ftsmain, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID", paymenttermid);
                if (r != null)
                {
                    paymentType = r["DUE_DATE_TYPE"].ToString();
                    if (paymentType == string.Empty)
                        paymentType = DateType.DAY;
                    dueDays = (int)r["DUE_DAYS"];
                }
            }
            
            // This type can only come from a payment term row found above. In that case the sum of
            // debit ledger amounts for this account, PR_DETAIL_ID and item class over a monthly
            // window replaces the SBO limit, provided the sum is not NULL.
            if (paymentType == DateType.FIXED_DATE_NEXT_MONTH)
            {
                // Example: a todate on day 10 with DUE_DAYS 15 uses the whole previous month; a
                // todate on day 20 uses the current month's first day through todate.
                if(todate.Day<=dueDays)// Ngày chốt thanh toán <= số ngày hạn thì lấy của kỳ thanh toán tháng trước
                {
                    DateTime monthbefore = new DateTime(todate.Year, todate.Month, 1).AddMonths(-1);
                    // The first of the current month minus one day is the last day of the previous
                    // month, whatever its length.
                    DateTime dayend = new DateTime(todate.Year, todate.Month, 1).AddDays(-1);
                    sql = "SELECT SUM(AMOUNT) FROM LEDGER INNER JOIN DM_ITEM ON LEDGER.ITEM_ID=DM_ITEM.ITEM_ID WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("account_id") +
                    " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                    " AND ITEM_CLASS1_ID=" + ftsmain.BuildParameterName("item_class1_id") +
                    " AND TRAN_DATE >= " + Functions.ParseDate(monthbefore) +
                    " AND TRAN_DATE <= " + Functions.ParseDate(dayend);
                    DbCommand amountCmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(amountCmd, "account_id", System.Data.DbType.String, accountid);
                    ftsmain.DbMain.AddInParameter(amountCmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
                    ftsmain.DbMain.AddInParameter(amountCmd, "item_class1_id", System.Data.DbType.String, itemclass1id);
                    object amount = ftsmain.DbMain.ExecuteScalar(amountCmd);
                    // A NULL sum leaves the SBO_DETAIL limit in place. In this previous-month case
                    // a 0 result stays 0 and is not turned into -1.
                    if (amount != null && amount != System.DBNull.Value)
                        sboCreditLimit = (decimal)amount;
                }
                else
                {
                    DateTime daystart = new DateTime(todate.Year, todate.Month, 1);
                    DateTime dayend = todate;
                    sql = "SELECT SUM(AMOUNT) FROM LEDGER INNER JOIN DM_ITEM ON LEDGER.ITEM_ID=DM_ITEM.ITEM_ID WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("account_id") +
                    " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                    " AND ITEM_CLASS1_ID=" + ftsmain.BuildParameterName("item_class1_id") +
                    " AND TRAN_DATE >= " + Functions.ParseDate(daystart) +
                    " AND TRAN_DATE <= " + Functions.ParseDate(dayend);
                    DbCommand amountCmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                    ftsmain.DbMain.AddInParameter(amountCmd, "account_id", System.Data.DbType.String, accountid);
                    ftsmain.DbMain.AddInParameter(amountCmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
                    ftsmain.DbMain.AddInParameter(amountCmd, "item_class1_id", System.Data.DbType.String, itemclass1id);
                    object amount = ftsmain.DbMain.ExecuteScalar(amountCmd);
                    if (amount != null && amount != System.DBNull.Value)
                        sboCreditLimit = (decimal)amount;
                    // Only the current-month window converts a 0 here. That covers both a real
                    // zero sum and a NULL sum left on a zero SBO limit.
                    if (sboCreditLimit == 0)
                        sboCreditLimit = -1;// trả về -1 là không check
                }
            }
            // As in GetCreditLimit, under day-based terms with DUE_DAYS set, a CREDIT_LIMIT of 0
            // is read as "no check" (-1).
            if (paymentType == DateType.DAY && dueDays != 0)
            {
                // A FIXED_DATE_NEXT_MONTH result never reaches this test, because paymentType is
                // then not DAY.
                if (sboCreditLimit == 0)
                    sboCreditLimit = -1;
            }

            // A value of -1 tells IsOverCreditLimit to skip the check; any other value is the
            // limit it compares against.
            return sboCreditLimit;
        }

        // Lấy hạn mức Tín dụng theo SBO - ENGAS 2021
        public static decimal GetCreditLimit(GARRERIAMain ftsmain, string organizationid, string accountid, string prdetailid, DateTime todate)
        {
            // Lấy hạn mức thanh toán trong view DM_SBO
            string sql = "select TOP 1 CREDIT_LIMIT,PAYMENT_TERM_ID from SBO WHERE STATUS = '" + SBOStatus.OPEN +
                "' AND APPROVE_DATE <= " + Functions.ParseDate(todate) +
                " AND RELEASE_DATE >= " + Functions.ParseDate(todate) +
                " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id");
            // Same SBO lookup as in GetCreditLimitByItemClass1, but on SBO alone and without an
            // item class.
            DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(sql);
            ftsmain.DbMain.AddInParameter(cmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
            DataTable SboCreditData = ftsmain.DbMain.LoadDataTable(cmd, "DM_SBO");         
            // Unlike the item-class version, CREDIT_LIMIT is read only in the DAY branch below.
            // With no SBO row, no payment term row, or a type that is neither DAY nor
            // FIXED_DATE_NEXT_MONTH, 0 is returned.
            decimal sboCreditLimit; sboCreditLimit = 0;
            string paymentType = DateType.DAY;
            int dueDays=0;
            if (SboCreditData.Rows.Count > 0)
            {
                string paymenttermid=SboCreditData.Rows[0]["PAYMENT_TERM_ID"].ToString();
                DataRow r = ObjectBase.GetRowByID(ftsmain, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID", paymenttermid);
                if (r != null)
                {
                    paymentType = r["DUE_DATE_TYPE"].ToString();
                    if (paymentType == string.Empty)
                        paymentType = DateType.DAY;
                    // DUE_DAYS decides both how the FIXED_DATE_NEXT_MONTH window is chosen and
                    // whether a zero DAY limit means no check.
                    dueDays = (int)r["DUE_DAYS"];

                    // Tính hạn mức Tín dụng theo ngày cuối tháng - ENGAS 2021
                    if (paymentType == DateType.FIXED_DATE_NEXT_MONTH)
                    {
                        // Ngày chốt thanh toán <= số ngày hạn thì lấy của kỳ thanh toán tháng trước
                        if (todate.Day <= dueDays)
                        {
                            // The window runs from the first of last month to the day before this
                            // month's first day.
                            DateTime monthbefore = new DateTime(todate.Year, todate.Month, 1).AddMonths(-1);
                            DateTime dayend = new DateTime(todate.Year, todate.Month, 1).AddDays(-1);
                            // Sums only debit ledger rows of this exact account, with no prefix
                            // match, and of this PR_DETAIL_ID; the total becomes the limit.
                            sql = "SELECT SUM(AMOUNT) FROM LEDGER WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("account_id") +
                            " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                            " AND TRAN_DATE >= " + Functions.ParseDate(monthbefore) +
                            " AND TRAN_DATE <= " + Functions.ParseDate(dayend);
                            DbCommand amountCmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                            ftsmain.DbMain.AddInParameter(amountCmd, "account_id", System.Data.DbType.String, accountid);
                            ftsmain.DbMain.AddInParameter(amountCmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
                            object amount = ftsmain.DbMain.ExecuteScalar(amountCmd);
                            // A NULL sum leaves the limit at 0, which the test after both windows
                            // turns into -1.
                            if (amount != null && amount != System.DBNull.Value)
                                sboCreditLimit = (decimal)amount;
                        }
                        else
                        {
                            // The window runs from the current month's first day through todate.
                            DateTime daystart = new DateTime(todate.Year, todate.Month, 1);
                            DateTime dayend = todate;
                            sql = "SELECT SUM(AMOUNT) FROM LEDGER WHERE DEBIT_CREDIT='DEB' AND ACCOUNT_ID=" + ftsmain.BuildParameterName("account_id") +
                            " AND PR_DETAIL_ID=" + ftsmain.BuildParameterName("pr_detail_id") +
                            " AND TRAN_DATE >= " + Functions.ParseDate(daystart) +
                            " AND TRAN_DATE <= " + Functions.ParseDate(dayend);
                            DbCommand amountCmd = ftsmain.DbMain.GetSqlStringCommand(sql);
                            ftsmain.DbMain.AddInParameter(amountCmd, "account_id", System.Data.DbType.String, accountid);
                            ftsmain.DbMain.AddInParameter(amountCmd, "pr_detail_id", System.Data.DbType.String, prdetailid);
                            object amount = ftsmain.DbMain.ExecuteScalar(amountCmd);
                            if (amount != null && amount != System.DBNull.Value)
                                sboCreditLimit = (decimal)amount;
                        }
                        
                        // Here both windows convert a 0 result, so a period with no debits
                        // disables the check.
                        if (sboCreditLimit == 0)
                            sboCreditLimit = -1;// trả về -1 là không check

                    }                    
                    else if (paymentType == DateType.DAY)
                    {
                        // Lấy Hạn mứcTín dụng theo SBO - ENGAS 2021
                        sboCreditLimit = (decimal)SboCreditData.Rows[0]["CREDIT_LIMIT"];
                        // With DUE_DAYS 0 a zero CREDIT_LIMIT stays 0, and IsOverCreditLimit then
                        // flags any positive balance. With DUE_DAYS 30 and CREDIT_LIMIT 0 the
                        // limit becomes -1 and no check is made.
                        if (dueDays != 0)
                        {
                            if (sboCreditLimit == 0)
                                sboCreditLimit = -1;
                        }
                    }
                }
            }
            // The result follows the same convention as the item-class version, where -1 disables
            // the check.
            return sboCreditLimit;
        }
    }
}
