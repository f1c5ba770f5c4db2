/*
 * Turns queued ledger entries into rows of the LEDGER table and inserts them inside a
 * caller-supplied DbTransaction, and can also read posted ledger rows back as one summed
 * LedgerObject. A caller builds a manager with one of the constructors, queues entries with Add,
 * and calls Update with an open transaction. Update runs CheckBusinessRules, skips entries matched
 * by the SYS_TRAN_DUPLICATE lookup, then copies every remaining entry into a schema-only clone of
 * mBlankLedger. On multi-site setups it first writes a compressed XML copy of each new row to
 * DATA_LOG in the same transaction. The queued list survives Update, so Clear must run before the
 * manager is reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using GARRERIA.Global.Classes;
using GARRERIA.Global.Utilities;
using System.Data.Common;
using GARRERIA.ShareBusiness.Acc;
using Microsoft.Win32;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Ledger
{
    public partial class LedgerManager
    {
        /// <summary>
        /// Pending entries queued by Add and read by Update; nothing here removes them except
        /// Clear.
        /// </summary>
        List<GARRERIA.AccBusiness.Ledger.LedgerObject> ledgerObjectList;
        /// <summary>
        /// Schema-only copy of LEDGER (the query matches no rows); Update clones it for each batch,
        /// and another manager can clone it to skip the query.
        /// </summary>
        public DataTable mBlankLedger;
        /// <summary>
        /// DATA_LOG schema holder; Update empties it and refills it with one log row per inserted
        /// ledger row.
        /// </summary>
        private DataTable mDataLog;
        private DataSet mDataSet;
        private DataTable mDmAccount;
        private DataTable mDmOrganization;
        GARRERIA.Base.Systems.GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// Lookup of transaction types whose listed accounts must not be posted; IsTrung finds rows
        /// in it by Tran_ID.
        /// </summary>
        private DataTable mSys_Tran_Duplicate;
        /// <summary>
        /// Set to false to stop Update from writing DATA_LOG rows even when the multi-site
        /// conditions hold.
        /// </summary>
        public bool IsDataLog = true;
        string result = string.Empty;
         #region "LedgerManager"

         /// <summary>
         /// Takes the caller's organization and account tables when given, otherwise loads what it
         /// needs; the ledger schema is always queried here.
         /// </summary>
         public LedgerManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog, DataTable dmaccount)
         {
             mGARRERIAMain = ftsmain;

             if (dmorganization != null)
             {
                 this.mDmOrganization = dmorganization;
             }
             else
             {
                 // Fallback load of active organizations with only the four listed columns.
                 this.mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
             }

             this.mSys_Tran_Duplicate = mGARRERIAMain.TableManager.LoadTableDefinition("SYS_TRAN_DUPLICATE");
             this.ledgerObjectList = new List<GARRERIA.AccBusiness.Ledger.LedgerObject>();
             if (datalog != null)
             {
                 // DataTable.Clone copies columns and constraints but no rows, so the caller's log
                 // rows are never touched.
                 this.mDataLog = datalog.Clone();
             }
             else
             {
                 // The filter 1=0 matches nothing, giving an empty table that carries the DATA_LOG
                 // columns.
                 this.mDataLog = mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
             }

             // With null, mDmAccount stays unset and is passed that way to
             // Dm_Account.GetCurrencyID in Update.
             if (dmaccount != null)
             {
                 this.mDmAccount = dmaccount;
             }
             // WHERE 1=0 returns no rows, so only the LEDGER column layout is loaded; the table is
             // named LEDGER.
             this.mBlankLedger = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM LEDGER WHERE 1=0"), "LEDGER");
         }

         /// <summary>
         /// Same as the first constructor, except the ledger schema is cloned from another manager
         /// when one is given, avoiding a second query.
         /// </summary>
         public LedgerManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog, DataTable dmaccount, LedgerManager ledgerManager1)
         {
             mGARRERIAMain = ftsmain;

             if (dmorganization != null)
             {
                 this.mDmOrganization = dmorganization;
             }
             else
             {
                 this.mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
             }
             this.mSys_Tran_Duplicate = mGARRERIAMain.TableManager.LoadTableDefinition("SYS_TRAN_DUPLICATE");
             this.ledgerObjectList = new List<GARRERIA.AccBusiness.Ledger.LedgerObject>();

             if (datalog != null)
             {
                 this.mDataLog = datalog.Clone();
             }
             else
             {
                 this.mDataLog = mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
             }
             if (dmaccount != null)
             {
                 this.mDmAccount = dmaccount;
             }
             if (ledgerManager1 != null)
             {
                 // Only the schema is copied; the other manager's table keeps its own rows.
                 this.mBlankLedger = ledgerManager1.mBlankLedger.Clone();
             }
             else
             {
                 this.mBlankLedger = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM LEDGER WHERE 1=0"), "LEDGER");
             }
         }

         /// <summary>
         /// Same setup as the first constructor, but the ledger schema query can run inside an open
         /// transaction.
         /// </summary>
         public LedgerManager(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DataTable dmorganization, DataTable datalog, DataTable dmaccount, DbTransaction tran, bool dummy)
         {
             mGARRERIAMain = ftsmain;
             if (dmorganization != null)
             {
                 this.mDmOrganization = dmorganization;
             }
             else
             {
                 this.mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
             }

             this.mSys_Tran_Duplicate = mGARRERIAMain.TableManager.LoadTableDefinition("SYS_TRAN_DUPLICATE");
             this.ledgerObjectList = new List<GARRERIA.AccBusiness.Ledger.LedgerObject>();

             if (datalog != null)
             {
                 this.mDataLog = datalog.Clone();
             }
             else
             {
                 this.mDataLog = mGARRERIAMain.TableManager.LoadTableWithFilter("DATA_LOG", "1=0");
             }

             if (dmaccount != null)
             {
                 this.mDmAccount = dmaccount;
             }
             // Without a transaction the schema query runs on its own; with one, it is passed so
             // the query joins that transaction.
             if (tran == null)
             {
                 this.mBlankLedger = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM LEDGER WHERE 1=0"), "LEDGER");
             }
             else
             {
                 this.mBlankLedger = mGARRERIAMain.DbMain.LoadDataTable(mGARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM LEDGER WHERE 1=0"), "LEDGER", tran);
             }
         }

        #endregion "LedgerManager"
        /// <summary>
        /// Empties the queue so a later Update does not insert the same entries again.
        /// </summary>
        public void Clear()
        {
            ledgerObjectList.Clear();
        }
        /// <summary>
        /// Queues an entry after filling an empty Comments from Description or an empty Description
        /// from Comments; if both are empty they stay empty.
        /// </summary>
        public void Add(GARRERIA.AccBusiness.Ledger.LedgerObject ledgerobject)
        {
            // Only string.Empty is matched here; a null Comments or Description is not replaced.
            if (ledgerobject.Comments == string.Empty)
            {
                ledgerobject.Comments = ledgerobject.Description;
            }
            if (ledgerobject.Description == string.Empty)
            {
                ledgerobject.Description = ledgerobject.Comments;
            }
            ledgerObjectList.Add(ledgerobject);
        }
        /// <summary>
        /// Reads ledger rows for one detail key, transaction type and account, and folds them into
        /// a single LedgerObject whose amounts are signed toward the requested debit/credit side.
        /// account_id_contra is not part of the query.
        /// </summary>
        public static GARRERIA.AccBusiness.Ledger.LedgerObject GetLedgerObject(GARRERIA.Base.Systems.GARRERIAMain ftsmain, string tranid, object pr_key, string account_id, string account_id_contra, string debitcredit)
        {
            // Selects rows on the requested side with a positive original amount, or rows on the
            // other side with a negative one. With debitcredit "D": a D row of 100 and a C row of
            // -30 both match, while a C row of 40 does not.
            string strSql = "select * from ledger where pr_key_detail = " + ftsmain.BuildParameterName("PR_KEY_DETAIL") + " AND tran_id=" + ftsmain.BuildParameterName("TRAN_ID") + @" and ((DEBIT_CREDIT=" + ftsmain.BuildParameterName("DEBIT_CREDIT") + " AND AMOUNT_ORIG > 0) OR (DEBIT_CREDIT <> " + ftsmain.BuildParameterName("DEBIT_CREDIT_OTHER") + " AND AMOUNT_ORIG < 0)) and account_id=" + ftsmain.BuildParameterName("ACCOUNT_ID");
            DbCommand dbCommand = ftsmain.DbMain.GetSqlStringCommand(strSql);
            ftsmain.DbMain.AddInParameter(dbCommand, "PR_KEY_DETAIL", DbType.Guid, pr_key);
            ftsmain.DbMain.AddInParameter(dbCommand, "TRAN_ID", System.Data.DbType.String, tranid);
            // Null side or account is sent as an empty string rather than a null parameter.
            ftsmain.DbMain.AddInParameter(dbCommand, "DEBIT_CREDIT", System.Data.DbType.String, debitcredit ?? string.Empty);
            ftsmain.DbMain.AddInParameter(dbCommand, "DEBIT_CREDIT_OTHER", System.Data.DbType.String, debitcredit ?? string.Empty);
            ftsmain.DbMain.AddInParameter(dbCommand, "ACCOUNT_ID", System.Data.DbType.String, account_id ?? string.Empty);
            // If no row matches, this object is returned with its default values.
            GARRERIA.AccBusiness.Ledger.LedgerObject ledger1 = new GARRERIA.AccBusiness.Ledger.LedgerObject();
            // Batch mode streams rows through a reader; otherwise the rows are loaded into a
            // DataTable. Both paths map the same columns.
            if (ftsmain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.BatchMode)
            {
                using (IDataReader dataRecordSet = ftsmain.DbMain.ExecuteReader(dbCommand))
                {
                    while (dataRecordSet.Read())
                    {
                        // Every non-amount field is overwritten for each row, so with several rows
                        // the last row read supplies them.
                        ledger1.Pr_Key = (Guid)dataRecordSet["pr_key"];
                        ledger1.Pr_Key_Detail = (Guid)dataRecordSet["Pr_Key_Detail"];
                        ledger1.Pr_Key_Detail = (Guid)dataRecordSet["Pr_Key_Detail"];
                        ledger1.Pos_Shift_Pr_Key = (Guid)dataRecordSet["Pos_Shift_Pr_Key"];
                        ledger1.Organization_ID = (string)dataRecordSet["Organization_ID"];
                        ledger1.Tran_ID = (string)dataRecordSet["Tran_ID"];
                        ledger1.Tran_Date = (DateTime)dataRecordSet["Tran_Date"];
                        ledger1.Receive_Date = (DateTime)dataRecordSet["Receive_Date"];
                        ledger1.Tran_No = (string)dataRecordSet["Tran_No"];
                        ledger1.Register_Date = (DateTime)dataRecordSet["Register_Date"];
                        ledger1.Register_No = (string)dataRecordSet["Register_No"];
                        ledger1.Reference_No = (string)dataRecordSet["Reference_No"];
                        ledger1.Reference_Amount = (decimal)dataRecordSet["Reference_Amount"];
                        ledger1.Contract_No = (string)dataRecordSet["Contract_No"];
                        ledger1.Contract_Date = (DateTime)dataRecordSet["Contract_Date"];
                        ledger1.Vat_Tran_No = (string)dataRecordSet["Vat_Tran_No"];
                        // Vat_Tran_Date is the only column checked for DBNull; the others are cast
                        // directly and must hold values of the cast type.
                        object objvatTranDate = dataRecordSet["Vat_Tran_Date"];
                        if (objvatTranDate != null && objvatTranDate != DBNull.Value)
                        {
                            ledger1.Vat_Tran_Date = (DateTime)objvatTranDate;
                        }
                        else
                        {
                            ledger1.Vat_Tran_Date = null;
                        }
                        ledger1.Vat_Tran_Serie = (string)dataRecordSet["Vat_Tran_Serie"];
                        ledger1.Payment_Method_Id = (string)dataRecordSet["Payment_Method_Id"];
                        ledger1.Payment_Term_Id = (string)dataRecordSet["Payment_Term_Id"];
                        ledger1.Payment_Date = (DateTime)dataRecordSet["Payment_Date"];
                        ledger1.Contact_Person = (string)dataRecordSet["Contact_Person"];
                        ledger1.Address = (string)dataRecordSet["Address"];
                        ledger1.Comments = (string)dataRecordSet["Comments"];
                        ledger1.Description = (string)dataRecordSet["Description"];
                        ledger1.Description_Uls = (string)dataRecordSet["Description_Uls"];
                        ledger1.Currency_ID = (string)dataRecordSet["Currency_ID"];
                        ledger1.Exchange_Rate = (decimal)dataRecordSet["Exchange_Rate"];
                        ledger1.Exchange_Rate_Extra = (decimal)dataRecordSet["Exchange_Rate_Extra"];
                        ledger1.Exchange_Rate_Cost = (decimal)dataRecordSet["Exchange_Rate_Cost"];
                        ledger1.Amount_Cost = (decimal)dataRecordSet["Amount_Cost"];
                        ledger1.Pr_Detail_ID = (string)dataRecordSet["Pr_Detail_ID"];
                        ledger1.Expense_ID = (string)dataRecordSet["Expense_ID"];
                        ledger1.Bank_ID = (string)dataRecordSet["Bank_ID"];
                        ledger1.Job_ID = (string)dataRecordSet["Job_ID"];
                        ledger1.Capital_Source_ID = (string)dataRecordSet["Capital_Source_ID"];
                        ledger1.Chapter_ID = (string)dataRecordSet["Chapter_ID"];
                        ledger1.Item_ID = (string)dataRecordSet["Item_ID"];
                        ledger1.Item_Op_ID = (string)dataRecordSet["Item_Op_ID"];
                        ledger1.Quantity = (decimal)dataRecordSet["Quantity"];
                        ledger1.Unit_Price = (decimal)dataRecordSet["Unit_Price"];
                        ledger1.Unit_Price_Orig = (decimal)dataRecordSet["Unit_Price_Orig"];
                        // Amounts on the requested side are added and the others are negated. With
                        // "D": D row 100 gives +100 and C row -30 gives +30, so Amount ends at
                        // 130.
                        if (dataRecordSet["DEBIT_CREDIT"].ToString() == debitcredit)
                        {
                            ledger1.Amount += (decimal)dataRecordSet["amount"];
                            ledger1.Amount_Orig += (decimal)dataRecordSet["amount_orig"];
                            ledger1.Amount_Extra += (decimal)dataRecordSet["Amount_Extra"];
                        }
                        else
                        {
                            ledger1.Amount += (decimal)dataRecordSet["amount"] * -1;
                            ledger1.Amount_Orig += (decimal)dataRecordSet["amount_orig"] * -1;
                            ledger1.Amount_Extra += (decimal)dataRecordSet["Amount_Extra"] * -1;
                        }

                        ledger1.Debit_Credit = (string)dataRecordSet["Debit_Credit"];
                        ledger1.Account_ID = (string)dataRecordSet["ACCOUNT_ID"];
                        ledger1.Is_Product_Cost = (Int16)dataRecordSet["IS_PRODUCT_COST"];
                        // Same fill rule as Add, applied after each row's Comments and Description
                        // are read.
                        if (ledger1.Comments == string.Empty)
                        {
                            ledger1.Comments = ledger1.Description;
                        }
                        if (ledger1.Description == string.Empty)
                        {
                            ledger1.Description = ledger1.Comments;
                        }
                    }
                }
            }
            else
            {
                // The DataTable path accumulates exactly as the reader path above.
                DataTable dataTableledger = ftsmain.DbMain.LoadDataTable(dbCommand, "ledger");
                for (int i = 0; i < dataTableledger.Rows.Count; i++)
                {
                    ledger1.Pr_Key = (Guid)dataTableledger.Rows[i]["pr_key"];
                    ledger1.Pr_Key_Detail = (Guid)dataTableledger.Rows[i]["Pr_Key_Detail"];
                    ledger1.Pr_Key_Detail = (Guid)dataTableledger.Rows[i]["Pr_Key_Detail"];
                    ledger1.Pos_Shift_Pr_Key = (Guid)dataTableledger.Rows[i]["Pos_Shift_Pr_Key"];
                    ledger1.Organization_ID = (string)dataTableledger.Rows[i]["Organization_ID"];
                    ledger1.Tran_ID = (string)dataTableledger.Rows[i]["Tran_ID"];
                    ledger1.Tran_Date = (DateTime)dataTableledger.Rows[i]["Tran_Date"];
                    ledger1.Receive_Date = (DateTime)dataTableledger.Rows[i]["Receive_Date"];
                    ledger1.Tran_No = (string)dataTableledger.Rows[i]["Tran_No"];
                    ledger1.Register_Date = (DateTime)dataTableledger.Rows[i]["Register_Date"];
                    ledger1.Register_No = (string)dataTableledger.Rows[i]["Register_No"];
                    ledger1.Reference_No = (string)dataTableledger.Rows[i]["Reference_No"];
                    ledger1.Reference_Amount = (decimal)dataTableledger.Rows[i]["Reference_Amount"];
                    ledger1.Contract_No = (string)dataTableledger.Rows[i]["Contract_No"];
                    ledger1.Contract_Date = (DateTime)dataTableledger.Rows[i]["Contract_Date"];
                    ledger1.Vat_Tran_No = (string)dataTableledger.Rows[i]["Vat_Tran_No"];
                    object objvatTranDate = dataTableledger.Rows[i]["Vat_Tran_Date"];
                    if (objvatTranDate != null && objvatTranDate != DBNull.Value)
                    {
                        ledger1.Vat_Tran_Date = (DateTime)objvatTranDate;;
                    }
                    else
                    {
                        ledger1.Vat_Tran_Date = null;
                    }
                    ledger1.Vat_Tran_Serie = (string)dataTableledger.Rows[i]["Vat_Tran_Serie"];
                    ledger1.Payment_Method_Id = (string)dataTableledger.Rows[i]["Payment_Method_Id"];
                    ledger1.Payment_Term_Id = (string)dataTableledger.Rows[i]["Payment_Term_Id"];
                    ledger1.Payment_Date = (DateTime)dataTableledger.Rows[i]["Payment_Date"];
                    ledger1.Contact_Person = (string)dataTableledger.Rows[i]["Contact_Person"];
                    ledger1.Address = (string)dataTableledger.Rows[i]["Address"];
                    ledger1.Comments = (string)dataTableledger.Rows[i]["Comments"];
                    ledger1.Description = (string)dataTableledger.Rows[i]["Description"];
                    ledger1.Description_Uls = (string)dataTableledger.Rows[i]["Description_Uls"];
                    ledger1.Currency_ID = (string)dataTableledger.Rows[i]["Currency_ID"];
                    ledger1.Exchange_Rate = (decimal)dataTableledger.Rows[i]["Exchange_Rate"];
                    ledger1.Exchange_Rate_Extra = (decimal)dataTableledger.Rows[i]["Exchange_Rate_Extra"];
                    ledger1.Exchange_Rate_Cost = (decimal)dataTableledger.Rows[i]["Exchange_Rate_Cost"];
                    ledger1.Amount_Cost = (decimal)dataTableledger.Rows[i]["Amount_Cost"];
                    ledger1.Pr_Detail_ID = (string)dataTableledger.Rows[i]["Pr_Detail_ID"];
                    ledger1.Expense_ID = (string)dataTableledger.Rows[i]["Expense_ID"];
                    ledger1.Bank_ID = (string)dataTableledger.Rows[i]["Bank_ID"];
                    ledger1.Job_ID = (string)dataTableledger.Rows[i]["Job_ID"];
                    ledger1.Chapter_ID = (string)dataTableledger.Rows[i]["Chapter_ID"];
                    ledger1.Capital_Source_ID = (string)dataTableledger.Rows[i]["Capital_Source_ID"];
                    ledger1.Item_ID = (string)dataTableledger.Rows[i]["Item_ID"];
                    ledger1.Item_Op_ID = (string)dataTableledger.Rows[i]["Item_Op_ID"];
                    ledger1.Quantity = (decimal)dataTableledger.Rows[i]["Quantity"];
                    ledger1.Unit_Price = (decimal)dataTableledger.Rows[i]["Unit_Price"];
                    ledger1.Unit_Price_Orig = (decimal)dataTableledger.Rows[i]["Unit_Price_Orig"];
                    // Same sign rule as the reader path: rows on the requested side add, the other
                    // side subtracts.
                    if (dataTableledger.Rows[i]["DEBIT_CREDIT"].ToString() == debitcredit)
                    {
                        ledger1.Amount += (decimal)dataTableledger.Rows[i]["amount"];
                        ledger1.Amount_Orig += (decimal)dataTableledger.Rows[i]["amount_orig"];
                        ledger1.Amount_Extra += (decimal)dataTableledger.Rows[i]["Amount_Extra"];
                    }
                    else
                    {
                        ledger1.Amount += (decimal)dataTableledger.Rows[i]["amount"] * -1;
                        ledger1.Amount_Orig += (decimal)dataTableledger.Rows[i]["amount_orig"] * -1;
                        ledger1.Amount_Extra += (decimal)dataTableledger.Rows[i]["Amount_Extra"] * -1;
                    }

                    ledger1.Debit_Credit = (string)dataTableledger.Rows[i]["Debit_Credit"];
                    ledger1.Account_ID = (string)dataTableledger.Rows[i]["ACCOUNT_ID"];
                    ledger1.Is_Product_Cost = (Int16)dataTableledger.Rows[i]["IS_PRODUCT_COST"];
                    if (ledger1.Comments == string.Empty)
                    {
                        ledger1.Comments = ledger1.Description;
                    }
                    if (ledger1.Description == string.Empty)
                    {
                        ledger1.Description = ledger1.Comments;
                    }
                }
            }

            // Amounts are sums over all matched rows; other fields come from the last row.
            return ledger1;
        }
        /// <summary>
        /// Returns true when the entry's transaction type has a SYS_TRAN_DUPLICATE row whose
        /// DUPLICATE_ACCOUNTS text matches its account or its non-empty contra account, as judged
        /// by InListRelative1. Update skips such entries.
        /// </summary>
        private bool IsTrung(GARRERIA.AccBusiness.Ledger.LedgerObject ledgerobject)
        {
            // DataRowCollection.Find needs a primary key on the table; the key value looked up is
            // the entry's Tran_ID.
            DataRow row = this.mSys_Tran_Duplicate.Rows.Find(ledgerobject.Tran_ID);
            if (row != null)
            {
                // The contra account is tested only when it is not string.Empty.
                if (GARRERIA.Base.Utilities.Functions.InListRelative1(ledgerobject.Account_ID, row["DUPLICATE_ACCOUNTS"].ToString()) || ((ledgerobject.Account_ID_Contra != string.Empty) && GARRERIA.Base.Utilities.Functions.InListRelative1(ledgerobject.Account_ID_Contra, row["DUPLICATE_ACCOUNTS"].ToString())))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Inserts every queued entry that passes the filters into LEDGER within tran, after any
        /// DATA_LOG rows. The caller owns the transaction and decides on commit or rollback.
        /// </summary>
        public void Update(DbTransaction tran)
        {
            // Runs before any row is built, so its checks see the full queued list.
            CheckBusinessRules(tran);

            DataSet ledgerDataSet = new DataSet();
            // A fresh schema-only clone is used for each call, so the shared blank table never
            // receives rows.
            ledgerDataSet.Tables.Add(mBlankLedger.Clone());

            // The clone is named LEDGER; DataSet table lookup falls back to a case-insensitive
            // match, so "ledger" finds it.
            DataTable dataTableLedger = ledgerDataSet.Tables["ledger"];

            // The queue is read but not emptied; entries remain for a later call unless Clear
            // runs.
            foreach (GARRERIA.AccBusiness.Ledger.LedgerObject itemLedger in this.ledgerObjectList)
            {
                if (this.IsTrung(itemLedger))
                {
                    continue;
                }

                // An entry is kept if it is a product-cost line or any of the three amounts is
                // non-zero; an all-zero ordinary line is dropped.
                if (itemLedger.Is_Product_Cost == 1 || itemLedger.Amount != 0 || itemLedger.Amount_Orig != 0 || itemLedger.Amount_Extra != 0)
                {
                    DataRow rowLedger = dataTableLedger.NewRow();

                    // Each inserted row gets its own new PR_KEY_LEDGER, so two identical entries
                    // still become two distinct rows.
                    rowLedger["PR_KEY_LEDGER"] = Guid.NewGuid();
                    rowLedger["pr_key"] = itemLedger.Pr_Key;
                    rowLedger["Pr_Key_Detail"] = itemLedger.Pr_Key_Detail;
                    rowLedger["Pos_Shift_Pr_Key"] = itemLedger.Pos_Shift_Pr_Key;
                    rowLedger["Organization_ID"] = itemLedger.Organization_ID;
                    rowLedger["Tran_ID"] = itemLedger.Tran_ID;
                    rowLedger["Tran_Date"] = itemLedger.Tran_Date;
                    rowLedger["Receive_Date"] = itemLedger.Receive_Date;
                    rowLedger["Tran_No"] = itemLedger.Tran_No;
                    rowLedger["Tran_ID"] = itemLedger.Tran_ID;
                    rowLedger["Register_Date"] = itemLedger.Register_Date;
                    rowLedger["Register_No"] = itemLedger.Register_No;
                    rowLedger["Reference_No"] = itemLedger.Reference_No;
                    rowLedger["Reference_Amount"] = itemLedger.Reference_Amount;
                    rowLedger["Contract_No"] = itemLedger.Contract_No;
                    rowLedger["Contract_Date"] = itemLedger.Contract_Date;
                    rowLedger["Vat_Tran_No"] = itemLedger.Vat_Tran_No;
                  
                    // A null VAT date is stored as DBNull because a DataRow column cannot hold a
                    // C# null.
                    if (itemLedger.Vat_Tran_Date == null)
                    {
                        rowLedger["Vat_Tran_Date"] = DBNull.Value;
                    }
                    else
                    {
                        rowLedger["Vat_Tran_Date"] = itemLedger.Vat_Tran_Date;
                    }

                    rowLedger["Vat_Tran_Serie"] = itemLedger.Vat_Tran_Serie;
                    rowLedger["Payment_Method_Id"] = itemLedger.Payment_Method_Id;
                    rowLedger["Payment_Term_Id"] = itemLedger.Payment_Term_Id;
                    rowLedger["Payment_Date"] = itemLedger.Payment_Date;
                    rowLedger["Contact_Person"] = itemLedger.Contact_Person;
                    rowLedger["Address"] = itemLedger.Address;
                    rowLedger["Comments"] = itemLedger.Comments;
                    rowLedger["Description"] = itemLedger.Description;
                    rowLedger["Description_Uls"] = itemLedger.Description_Uls;

                    rowLedger["Pr_Detail_ID"] = itemLedger.Pr_Detail_ID;
                    rowLedger["Quantity"] = itemLedger.Quantity;

                    rowLedger["Expense_ID"] = itemLedger.Expense_ID;
                    rowLedger["Bank_ID"] = itemLedger.Bank_ID;
                    rowLedger["Job_ID"] = itemLedger.Job_ID;
                    rowLedger["Capital_Source_ID"] = itemLedger.Capital_Source_ID;
                    rowLedger["Chapter_ID"] = itemLedger.Chapter_ID;
                    rowLedger["Item_ID"] = itemLedger.Item_ID;
                    rowLedger["Item_Op_ID"] = itemLedger.Item_Op_ID;

                    rowLedger["Debit_Credit"] = itemLedger.Debit_Credit;
                    rowLedger["Account_ID"] = itemLedger.Account_ID;
                    rowLedger["Account_ID_Contra"] = itemLedger.Account_ID_Contra;

                    // The account's own currency decides whether the entry's original-currency
                    // values can be posted as they are.
                    string currencyid = Dm_Account.GetCurrencyID(this.mGARRERIAMain, this.mDmAccount, itemLedger.Account_ID);
                    // An empty account currency, or one equal to the entry's, keeps the entry's
                    // original amounts, prices and rates unchanged.
                    if (currencyid == string.Empty || currencyid == itemLedger.Currency_ID)
                    {
                        rowLedger["Unit_Price"] = itemLedger.Unit_Price;
                        rowLedger["Unit_Price_Orig"] = itemLedger.Unit_Price_Orig;
                        rowLedger["Amount"] = itemLedger.Amount;
                        rowLedger["Amount_Orig"] = itemLedger.Amount_Orig;

                        // When the main and second currencies are the same, the extra amount is
                        // just the main-currency amount.
                        if (mGARRERIAMain.MainCurrency != mGARRERIAMain.SecondCurrency)
                        {
                            rowLedger["Amount_Extra"] = itemLedger.Amount_Extra;
                        }
                        else
                        {
                            rowLedger["Amount_Extra"] = itemLedger.Amount;
                        }

                        rowLedger["Currency_ID"] = itemLedger.Currency_ID;
                        rowLedger["Exchange_Rate"] = itemLedger.Exchange_Rate;
                        rowLedger["Exchange_Rate_Extra"] = itemLedger.Exchange_Rate_Extra;
                        rowLedger["Exchange_Rate_Cost"] = itemLedger.Exchange_Rate_Cost;
                        rowLedger["Amount_Cost"] = itemLedger.Amount_Cost;
                       
                    }
                    else
                    {
                        // The account's currency differs from the entry's, so the original columns
                        // are overwritten with main-currency values. With Amount 2,300,000 and
                        // Amount_Orig 100, both Amount and Amount_Orig become 2,300,000 and
                        // Exchange_Rate becomes 1.
                        rowLedger["Unit_Price"] = itemLedger.Unit_Price;
                        rowLedger["Unit_Price_Orig"] = itemLedger.Unit_Price;
                        rowLedger["Amount"] = itemLedger.Amount;
                        rowLedger["Amount_Orig"] = itemLedger.Amount;
                       
                        if (mGARRERIAMain.MainCurrency != mGARRERIAMain.SecondCurrency)
                        {
                            rowLedger["Amount_Extra"] = itemLedger.Amount_Extra;
                        }
                       
                        else
                        {
                           rowLedger["Amount_Extra"] = itemLedger.Amount;
                        }
                       
                        // The row is relabelled in the main currency to match the copied amounts.
                        rowLedger["Currency_ID"] = mGARRERIAMain.MainCurrency;
                        rowLedger["Exchange_Rate"] = 1;
                        rowLedger["Exchange_Rate_Extra"] = itemLedger.Exchange_Rate_Extra;
                        rowLedger["Exchange_Rate_Cost"] = itemLedger.Exchange_Rate_Cost;
                        rowLedger["Amount_Cost"] = itemLedger.Amount_Cost;
                    }
                    rowLedger["Is_Booked"] = itemLedger.Is_Booked;
                    rowLedger["Is_Product_Cost"] = itemLedger.Is_Product_Cost;
                    rowLedger["RECEIVE_DATE"] = itemLedger.Receive_Date;

                    // The length test keeps Substring from throwing on account codes shorter than
                    // three characters. Only for accounts starting with 641 and these two
                    // Item_Op_ID values is PR_DETAIL_ID replaced.
                    if (itemLedger.Account_ID.Length >= 3 && itemLedger.Account_ID.Substring(0, 3) == "641")
                    {
                        if (itemLedger.Item_Op_ID == "13000013" || itemLedger.Item_Op_ID == "13000022")
                        {
                            rowLedger["PR_DETAIL_ID"] = Dm_Organization_Mapping.GetPrDetailID(this.mGARRERIAMain);
                        }
                    }
                    // Rows are only added to the in-memory table here; the database write happens
                    // at the end of Update.
                    dataTableLedger.Rows.Add(rowLedger);
                }               
            }

            // DATA_LOG rows are written only if IsDataLog is set, the installation is multi-site,
            // and the communicate manager reports LEDGER as bound.
            if (IsDataLog && mGARRERIAMain.IsMultiSite && mGARRERIAMain.CommunicateManager.IsBoundField("LEDGER"))
            {
                {
                    // Removes any log rows left from a previous Update on this manager.
                    this.mDataLog.Clear();

                    foreach (DataRow itemLedger in dataTableLedger.Rows)
                    {
                        // Looks up the registered class for LEDGER and creates an instance to hold
                        // one row's values for serialization.
                        ClassInfo classInfo = (ClassInfo)Registrator.Hash["LEDGER"];
                        object objectData = Activator.CreateInstance(classInfo.Type);

                        // When this check fails, no log row is added for the ledger row, but the
                        // DATA_LOG insert below still runs with whatever rows are present.
                        if (mGARRERIAMain.CommunicateManager.IsVisibleField("LEDGER"))
                        {
                            ((GARRERIA.Global.Interface.IHead)objectData).DataState = DataState.Inserted;
                            ((GARRERIA.Global.Interface.IHead)objectData).IdValue = itemLedger[classInfo.IdField];
                            // The IdValue is taken from the column named by the registration's
                            // IdField before the remaining values are copied in.
                            GARRERIA.Global.Utilities.Functions.CopyObjectFromDataRow(itemLedger, objectData);

                            DataRow newdatalogrow = this.mDataLog.NewRow();

                            newdatalogrow["TABLE_NAME"] = "LEDGER";
                            newdatalogrow["LOG_TIME"] = DateTime.Now;
                            // The object is serialized to XML and compressed before being stored
                            // in OBJECT_VALUE.
                            newdatalogrow["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(objectData));

                            newdatalogrow["IS_UPLOAD"] = 0;
                            newdatalogrow["USER_ID"] = mGARRERIAMain.UserInfo.UserID.ToUpper();

                            //IS_DOWNLOAD
                            if (mGARRERIAMain.IsChildSite)
                            {
                                // Child sites store an empty download marker.
                                newdatalogrow["IS_DOWNLOAD"] = string.Empty;
                            }
                            else
                            {
                                string isdownload = string.Empty;
                                // One character per workstation: with NUMBER_WORKSTATION 3 the
                                // marker is "000" or "111".
                                int iCounter = Convert.ToInt32(mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                // Whether IsNameField reports LEDGER selects the fill character:
                                // '0' when it does, '1' when it does not.
                                if (mGARRERIAMain.CommunicateManager.IsNameField("LEDGER"))
                                {
                                    for (int j = 0; j < iCounter; j++)
                                    {
                                        isdownload = isdownload + "0";
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < iCounter; j++)
                                    {
                                        isdownload = isdownload + "1";
                                    }
                                }

                                newdatalogrow["IS_DOWNLOAD"] = isdownload;
                            }

                            // Ends the edit on the row before it is added to the log table.
                            newdatalogrow.EndEdit();

                            // The DATA_LOG insert just below runs in tran before the ledger
                            // insert, so a later failure rolls back both.
                            this.mDataLog.Rows.Add(newdatalogrow);
                        }
                    }

                    //Save
                    mGARRERIAMain.DbMain.UpdateTable(mDataLog, mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG",mDataLog, "PR_KEY" ), null, null, tran);
                }               
            }

            // Sends every row in the ledger table as an INSERT within tran; update and delete
            // commands are null because only new rows exist.
            this.mGARRERIAMain.DbMain.UpdateDataSet(ledgerDataSet, "ledger", mGARRERIAMain.DbMain.CreateInsertCommand("ledger" , dataTableLedger, ""), null, null, tran);
            
            // Clears the per-call data set once the insert is done.
            GARRERIA.Base.Utilities.Functions.ClearDataSet(ledgerDataSet);
        }
    }
}
