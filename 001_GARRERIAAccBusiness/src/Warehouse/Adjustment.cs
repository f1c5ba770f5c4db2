using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.AccBusiness.Sale;
using GARRERIA.AccBusiness.Purchase;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Security;

namespace GARRERIA.AccBusiness.Warehouse
{
    /// <summary>
    /// An ObjectBase over the "Adjustment" table whose rows each hold the book figures, the counted
    /// (actual) figures and their difference for one item. The scope fields below are shared state:
    /// every query, new row and posting depends on the last SetParameter call.
    /// </summary>
    public class Adjustment : ObjectBase
    {        

        /// <summary>
        /// Adjustment date. LoadData filters on it, AddNew and FillData stamp it on rows, postings
        /// use it as their Tran_Date, and FillData passes the following day as an exclusive upper
        /// bound so that movements dated on this day are counted.
        /// </summary>
        DateTime mDate;
        /// <summary>
        /// When true, loads and removals span every warehouse, and new rows take their warehouse
        /// from the balance data instead of mWarehouseId.
        /// </summary>
        bool mIsAllWarehouse;
        /// <summary>
        /// Warehouse used in single-warehouse scope, both as a query parameter and as the value
        /// written into new rows and into the header of generated sale and purchase documents.
        /// </summary>
        string mWarehouseId;
        /// <summary>
        /// Fallback contra account that UpdateAccount writes into rows whose DIFF_QUANTITY is zero
        /// or positive and whose ADJUST_ACCOUNT_ID is empty.
        /// </summary>
        string mAccountIdInc;
        /// <summary>
        /// Fallback contra account that UpdateAccount writes into rows whose DIFF_QUANTITY is
        /// negative and whose ADJUST_ACCOUNT_ID is empty.
        /// </summary>
        string mAccountIdDec;
        /// <summary>
        /// Transaction id for adjustments, read once from the system variables. It is stamped on
        /// new rows, on ledger entries and on every RemoveAll call, so removals and new postings
        /// always match the same id.
        /// </summary>
        string mTranId;

        /// <summary>
        /// Passes "Adjustment" to the base as the table name. The field list is built before the
        /// transaction id is read, and neither step depends on SetParameter.
        /// </summary>
        public Adjustment(GARRERIAMain ftsmain)
            : base(ftsmain, "Adjustment")
        {
            LoadFields();
            
            // Read once per instance, so a later change to the TRAN_ID_ADJUSTMENT system variable
            // only affects instances created after it.
            mTranId = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_ADJUSTMENT").ToString();

        }

        /// <summary>
        /// Declares the columns the base class works with, each with its DbType. Quantities, prices
        /// and amounts are declared as Currency, which is why the rest of the class casts them to
        /// decimal.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new System.Collections.Generic.List<FieldInfo>();

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ORGANIZATION_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_DETAIL_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "WAREHOUSE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_SOURCE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_GRADE_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ITEM_NAME", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "COMMENTS", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "UNIT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_QUANTITY", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_UNIT_PRICE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BOOK_AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_QUANTITY", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_UNIT_PRICE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACTUAL_AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_QUANTITY", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIFF_AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUST_ACCOUNT_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTMENT_STATUS", DbType.String));
            // ITEM_NAME is not stored in the adjustment table; it comes from the DM_ITEM join in
            // LoadData and LoadEmptyData, so it is listed here as excluded by the base class.
            ExcludedFieldList = "ITEM_NAME";


        }

        /// <summary>
        /// Loads the rows for mDate, joining DM_ITEM only to obtain ITEM_NAME. A LEFT JOIN keeps
        /// adjustment rows whose item is missing from DM_ITEM; for those rows ITEM_NAME is DBNull.
        /// </summary>
        public override void LoadData()
        {
            string sql;
            DbCommand dbCommand;

            // All-warehouse scope filters on the date alone, so rows for every warehouse on that
            // date are returned together.
            if (mIsAllWarehouse)
            {
                // The date is written into the SQL text through Functions.ParseDate, while the
                // warehouse id in the other branch is passed as a bound parameter.
                sql = "select " + TableNameOrig + ".*,DM_ITEM.ITEM_NAME " +
                    " from " + TableNameOrig + " LEFT JOIN " +
                    " DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                    " WHERE ADJUSTMENT_DATE = " + Functions.ParseDate(mDate);
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
              
            }
            else
            {
                sql = "select " + TableNameOrig + ".*,DM_ITEM.ITEM_NAME " +
                    " from " + TableNameOrig + " LEFT JOIN " +
                    " DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                    " WHERE ADJUSTMENT_DATE = " + Functions.ParseDate(mDate) +
                                 " AND WAREHOUSE_ID=" + GARRERIAMain.BuildParameterName("WAREHOUSE_ID");
                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // Binds mWarehouseId to the parameter name built above; the name given to
                // AddInParameter must match the name passed to BuildParameterName.
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, mWarehouseId);
            }
            // Runs the command through the base class, which fills this object's DataTable from
            // the result.
            LoadDataByCommand(dbCommand);
        }
        /// <summary>
        /// Gives the table the same column layout as LoadData, ITEM_NAME included, with no rows.
        /// This lets FillData and AddNew work on a new sheet before anything has been saved.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sql;
            DbCommand dbCommand;


            sql = "select " + TableNameOrig + ".*,DM_ITEM.ITEM_NAME " +
                    " from " + TableNameOrig + " LEFT JOIN " +
                    " DM_ITEM ON " + TableNameOrig + ".ITEM_ID=DM_ITEM.ITEM_ID" +
                    " WHERE 1=0";
            dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            LoadDataByCommand(dbCommand);
        }


        /// <summary>
        /// Loads the lookup tables that the other methods and the managers need. Each one is loaded
        /// only when the DataSet does not already contain it, so calling this method again adds no
        /// duplicate tables.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
            {
                // Only active warehouses are offered.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The 0=1 filter returns no rows, so DM_PR_DETAIL starts out empty but has its two
                // columns.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // Limited to active accounts that are not parents and not flagged IS_OOB. This
                // table is also passed to LedgerManager in CreateAdjustment and DeleteAdjustment.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0 AND IS_OOB=0");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // DM_ORGANIZATION is passed to WarehouseManager and LedgerManager by
                // CreateAdjustment, DeleteAdjustment and FillData, so this method must run before
                // any of them.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }

           

        }

        /// <summary>
        /// Sets the scope that every other method reads. Call it before LoadData, FillData, AddNew,
        /// the posting methods and the document builders; until then the fields keep their defaults
        /// (DateTime.MinValue, false and null).
        /// </summary>
        public void SetParameter(DateTime date, bool isallwarehouse, string warehouseid,string accountidinc,string accountiddec)
        {
            mDate = date;
            mIsAllWarehouse = isallwarehouse;
            mWarehouseId = warehouseid;
            mAccountIdInc = accountidinc;
            mAccountIdDec = accountiddec;

        }

        /// <summary>
        /// Fills in missing contra accounts on rows that have a difference, then saves the whole
        /// table through UpdateData.
        /// </summary>
        public void UpdateAccount()
        {
            foreach (DataRow dr in this.DataTable.Rows)
            {
                // Rows rejected by IsValidRow are left untouched here, in CreateAdjustment and in
                // the document builders.
                if (this.IsValidRow(dr))
                {
                    // A row is treated as an adjustment when any one of the three differences is
                    // non-zero, so a zero quantity difference with a non-zero amount still counts.
                    if ((decimal)dr["DIFF_QUANTITY"] != 0 || (decimal)dr["DIFF_AMOUNT"] != 0 || (decimal)dr["DIFF_AMOUNT_EXTRA"] != 0)
                    {
                        //Check account tu dieu chinh
                        if ((decimal)dr["DIFF_QUANTITY"] >= 0)
                        {
                            // An account the user has already entered is kept; ToString turns
                            // DBNull into an empty string, so a null value is filled as well.
                            if (dr["ADJUST_ACCOUNT_ID"].ToString() == string.Empty)
                                dr["ADJUST_ACCOUNT_ID"] = mAccountIdInc;
                        }
                        else
                        {
                            if (dr["ADJUST_ACCOUNT_ID"].ToString() == string.Empty)
                                dr["ADJUST_ACCOUNT_ID"] = mAccountIdDec;
                        }
                    
                    }
                }
            }

            // Saves every pending change in the table, including edits to rows that this loop
            // skipped.
            this.UpdateData();
        }


        /// <summary>
        /// Rebuilds the postings for the current scope. It builds warehouse and ledger entries in
        /// memory for each changed row, removes the earlier postings for mTranId and mDate, and
        /// writes the new entries, all inside one transaction. Run UpdateAccount first so that
        /// ADJUST_ACCOUNT_ID is filled.
        /// </summary>
        public void CreateAdjustment()
        {
            // Both managers receive the same organization table and DataLog. The ledger manager
            // also needs DM_ACCOUNT, so LoadOtherDm must have run beforehand.
            WarehouseManager mWarehouseManager = new WarehouseManager(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog);
            LedgerManager mLedgerManager = new LedgerManager(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog, this.DataSet.Tables["DM_ACCOUNT"]);
            LedgerObject ledgerObject;
            WarehouseObject warehouseObject;
            DbTransaction tr = null;
            try
            {
                // The using block disposes of the connection when the method leaves it, whether it
                // commits or throws.
                using (DbConnection cn = GARRERIAMain.DbMain.CreateConnection())
                {
                    // In offline mode a local connection is opened and its transaction is passed
                    // to the managers as tr. In online mode DbMain begins and commits the
                    // transaction itself, and tr stays null.
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                    {
                        cn.Open();
                        tr = cn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }


                    foreach (DataRow dr in this.DataTable.Rows)
                    {
                        // The same validity and non-zero tests as in UpdateAccount decide which
                        // rows produce postings.
                        if (this.IsValidRow(dr))
                        {
                            if ((decimal)dr["DIFF_QUANTITY"] != 0 || (decimal)dr["DIFF_AMOUNT"] != 0 || (decimal)dr["DIFF_AMOUNT_EXTRA"] != 0)
                            {
                                warehouseObject = new WarehouseObject();

                                // Both keys take the adjustment row's own key, which ties each
                                // posting back to the row it came from.
                                warehouseObject.Pr_Key = (Guid)dr["pr_key"];
                                warehouseObject.Pr_Key_Detail = (Guid)dr["pr_key"];
                                warehouseObject.Organization_ID = (string)dr["Organization_ID"];
                                // The warehouse entry takes TRAN_ID from the row, while the ledger
                                // entry below uses mTranId. Rows created by AddNew or FillData
                                // carry mTranId.
                                warehouseObject.Tran_ID = (string)dr["Tran_ID"];
                                warehouseObject.Tran_Date = mDate;
                                // Every posting from this class uses the fixed number "ADJUST".
                                warehouseObject.Tran_No = "ADJUST";
                                // The direct string casts need non-null values; AddNew and
                                // FillData store empty strings rather than DBNull in these
                                // columns.
                                warehouseObject.Comments = (string)dr["Comments"];
                                warehouseObject.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];
                                warehouseObject.Warehouse_ID = (string)dr["Warehouse_ID"];
                                warehouseObject.Item_ID = (string)dr["Item_ID"];
                                warehouseObject.Item_Source_ID = (string)dr["Item_Source_ID"];
                                warehouseObject.Item_Grade_Id = (string)dr["Item_Grade_Id"];
                                warehouseObject.Description = (string)dr["item_name"];
                                warehouseObject.Description_Uls = (string)dr["item_name"];

                                // A zero or positive quantity difference is booked as a receipt
                                // using the difference values as they are. A negative one is
                                // booked as an issue with every value negated, so the quantities
                                // and amounts posted are always zero or positive.
                                if ((decimal)dr["DIFF_QUANTITY"] >= 0)
                                {
                                    warehouseObject.Quantity = (decimal)dr["DIFF_QUANTITY"];
                                    warehouseObject.Quantity_Extra = 0;
                                    // The unit price is always the book price, not the actual
                                    // price.
                                    warehouseObject.Unit_Price = (decimal)dr["BOOK_UNIT_PRICE"];
                                    warehouseObject.Amount = (decimal)dr["DIFF_AMOUNT"];
                                    warehouseObject.Amount_Extra = (decimal)dr["DIFF_AMOUNT_EXTRA"];
                                    warehouseObject.Expense_ID = string.Empty;
                                    warehouseObject.Job_ID = string.Empty;
                                    warehouseObject.Issue_Receive = IssueReceive.RECEIVE;
                                    // ACCOUNT_ID is the item's stock account, which FillData
                                    // copies from DM_ITEM.ACCOUNT_ID_COST; the adjust account is
                                    // the contra side.
                                    warehouseObject.Account_ID = (string)dr["ACCOUNT_ID"];
                                    warehouseObject.Account_ID_Contra = dr["ADJUST_ACCOUNT_ID"].ToString();

                                }
                                else
                                {
                                    // Example: DIFF_QUANTITY -3 and DIFF_AMOUNT -45 become an
                                    // ISSUE of quantity 3 and amount 45.
                                    warehouseObject.Quantity = (decimal)dr["DIFF_QUANTITY"] * -1;
                                    warehouseObject.Quantity_Extra = 0;
                                    warehouseObject.Unit_Price = (decimal)dr["BOOK_UNIT_PRICE"];
                                    warehouseObject.Amount = (decimal)dr["DIFF_AMOUNT"] * -1;
                                    warehouseObject.Amount_Extra = (decimal)dr["DIFF_AMOUNT_EXTRA"] * -1;
                                    warehouseObject.Expense_ID = string.Empty;
                                    warehouseObject.Job_ID = string.Empty;
                                    warehouseObject.Issue_Receive = IssueReceive.ISSUE;
                                    warehouseObject.Account_ID = (string)dr["ACCOUNT_ID"];
                                    warehouseObject.Account_ID_Contra = dr["ADJUST_ACCOUNT_ID"].ToString();

                                }
                                // A copy is added, so the object built for this row does not share
                                // state with the entry held by the manager.
                                mWarehouseManager.Add(warehouseObject.Copy());


                                // A new ledger object is created for each row, so no values carry
                                // over from the previous row.
                                ledgerObject = new LedgerObject();

                                ledgerObject.Pr_Key = (Guid)dr["pr_key"];
                                ledgerObject.Pr_Key_Detail = (Guid)dr["pr_key"];
                                ledgerObject.Organization_ID = (string)dr["Organization_ID"];
                                ledgerObject.Tran_ID = mTranId;
                                ledgerObject.Tran_Date = mDate;
                                ledgerObject.Pr_Detail_ID = GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID").ToString();
                                ledgerObject.Tran_No = "ADJUST";
                                ledgerObject.Comments = dr["COMMENTS"].ToString();
                                ledgerObject.Description = dr["ITEM_NAME"].ToString();
                                ledgerObject.Description_Uls = dr["ITEM_NAME"].ToString();
                                // Ledger entries are in the main currency, which is why the _Orig
                                // values below equal the local ones.
                                ledgerObject.Currency_ID = GARRERIAMain.MainCurrency;
                                //Chi tiet
                                ledgerObject.Item_ID = (string)dr["Item_ID"];
                                ledgerObject.Pr_Detail_ID = (string)dr["Pr_Detail_ID"];
                                // The row's warehouse id is carried in Reference_No.
                                ledgerObject.Reference_No = (string)dr["WAREHOUSE_ID"]; ;

                                // Each row yields two mirrored entries. For an increase the adjust
                                // account is credited and the stock account debited; for example,
                                // DIFF_AMOUNT 100 gives credit 100 on ADJUST_ACCOUNT_ID against
                                // ACCOUNT_ID and debit 100 on ACCOUNT_ID against
                                // ADJUST_ACCOUNT_ID.
                                if ((decimal)dr["DIFF_QUANTITY"] >= 0)
                                {
                                    ledgerObject.Quantity = (decimal)dr["DIFF_Quantity"];
                                    ledgerObject.Unit_Price = (decimal)dr["BOOK_Unit_Price"];
                                    ledgerObject.Unit_Price_Orig = (decimal)dr["BOOK_Unit_Price"];
                                    ledgerObject.Amount = (decimal)dr["DIFF_AMOUNT"];
                                    ledgerObject.Amount_Orig = (decimal)dr["DIFF_AMOUNT"];
                                    ledgerObject.Amount_Extra = (decimal)dr["DIFF_AMOUNT_EXTRA"];

                                    ledgerObject.Debit_Credit = DebitCredit.CRD;
                                    ledgerObject.Account_ID = dr["ADJUST_ACCOUNT_ID"].ToString();
                                    ledgerObject.Account_ID_Contra = (string)dr["ACCOUNT_ID"];
                                    // Because the manager receives a copy, switching Debit_Credit
                                    // and the accounts on ledgerObject next leaves this first
                                    // entry unchanged.
                                    mLedgerManager.Add(ledgerObject.Copy());

                                    ledgerObject.Debit_Credit = DebitCredit.DEB;
                                    ledgerObject.Account_ID = (string)dr["ACCOUNT_ID"];
                                    ledgerObject.Account_ID_Contra = dr["ADJUST_ACCOUNT_ID"].ToString();
                                    mLedgerManager.Add(ledgerObject.Copy());

                                }
                                else
                                {

                                    // For a decrease the sides are reversed, so the adjust account
                                    // is debited and the stock account credited, and all values
                                    // are negated into positive numbers. Example: DIFF_QUANTITY -4
                                    // and DIFF_AMOUNT -60 post quantity 4 and amount 60 on both
                                    // sides.
                                    ledgerObject.Quantity = (decimal)dr["DIFF_Quantity"] * -1;
                                    ledgerObject.Unit_Price = (decimal)dr["book_Unit_Price"];
                                    ledgerObject.Unit_Price_Orig = (decimal)dr["book_Unit_Price"];
                                    ledgerObject.Amount = (decimal)dr["DIFF_AMOUNT"] * -1;
                                    ledgerObject.Amount_Orig = (decimal)dr["DIFF_AMOUNT"] * -1;
                                    ledgerObject.Amount_Extra = (decimal)dr["DIFF_AMOUNT_EXTRA"] * -1;
                                    ledgerObject.Debit_Credit = DebitCredit.DEB;
                                    ledgerObject.Account_ID = dr["ADJUST_ACCOUNT_ID"].ToString();
                                    ledgerObject.Account_ID_Contra = (string)dr["ACCOUNT_ID"];
                                    mLedgerManager.Add(ledgerObject.Copy());

                                    ledgerObject.Debit_Credit = DebitCredit.CRD;
                                    ledgerObject.Account_ID = (string)dr["ACCOUNT_ID"];
                                    ledgerObject.Account_ID_Contra = dr["ADJUST_ACCOUNT_ID"].ToString();
                                    mLedgerManager.Add(ledgerObject.Copy());
                                }
                            }
                        }
                    }


                    // Earlier postings for this transaction id and date are removed inside the
                    // same transaction before Update writes the new entries, so running the method
                    // twice replaces postings instead of doubling them. In all-warehouse scope the
                    // removal covers every warehouse on that date.
                    if (mIsAllWarehouse)
                    {
                        mLedgerManager.RemoveAll(mTranId, mDate, tr);
                        mWarehouseManager.RemoveAll(mTranId, mDate, tr);
                    }
                    else
                    {
                        // The two RemoveAll overloads take their arguments in different orders:
                        // the ledger one takes the warehouse before the date, the warehouse one
                        // takes it after.
                        mLedgerManager.RemoveAll(mTranId, mWarehouseId, mDate, tr);
                        mWarehouseManager.RemoveAll(mTranId, mDate, mWarehouseId, tr);
                    }


                    // Ledger entries are written first and warehouse entries second, both within
                    // tr.
                    mLedgerManager.Update(tr);
                    mWarehouseManager.Update(tr);

                    // The transaction is committed in the same way it was begun.
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                    {
                        tr.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }

                }

            }
            catch (Exception)
            {
                //co loi thi phai roll back tr moi dung
                try
                {
                    // Attempts to undo the offline transaction. Any exception raised by the
                    // rollback attempt itself is swallowed, so the error passed on is always the
                    // one from the work above.
                    tr.Rollback();
                }
                catch (Exception)
                {
                }
                // A bare throw rethrows the original exception with its stack trace.
                throw;
            }
        }


        /// <summary>
        /// Removes the postings for mTranId and mDate in the current scope, without changing the
        /// adjustment rows. The transaction handling and the error handling are the same as in
        /// CreateAdjustment.
        /// </summary>
        public void DeleteAdjustment()
        {
            WarehouseManager mWarehouseManager = new WarehouseManager(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog);
            LedgerManager mLedgerManager = new LedgerManager(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog, this.DataSet.Tables["DM_ACCOUNT"]);
            DbTransaction tr = null;
            try
            {
                using (DbConnection cn = GARRERIAMain.DbMain.CreateConnection())
                {
                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                    {
                        cn.Open();
                        tr = cn.BeginTransaction();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.BeginTransactionOnline();
                    }


                    // The scope works as in CreateAdjustment: all warehouses on the date, or only
                    // mWarehouseId.
                    if (mIsAllWarehouse)
                    {
                        mLedgerManager.RemoveAll(mTranId, mDate, tr);
                        mWarehouseManager.RemoveAll(mTranId, mDate, tr);
                    }
                    else
                    {
                        mLedgerManager.RemoveAll(mTranId, mWarehouseId, mDate, tr);
                        mWarehouseManager.RemoveAll(mTranId, mDate, mWarehouseId, tr);
                    }


                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.Offline)
                    {
                        tr.Commit();
                    }
                    else
                    {
                        GARRERIAMain.DbMain.CommitTransactionOnline();
                    }

                }

            }
            catch (Exception)
            {
                //co loi thi phai roll back tr moi dung
                try
                {
                    // Exceptions from the rollback attempt are swallowed so that the original
                    // error is the one rethrown.
                    tr.Rollback();
                }
                catch (Exception)
                {
                }
                throw;
            }
        }


        /// <summary>
        /// Recomputes the three differences as actual minus book after the user edits a row.
        /// Example: ACTUAL_QUANTITY 8 and BOOK_QUANTITY 10 give DIFF_QUANTITY -2. All six source
        /// columns must hold decimals, because DBNull would fail the casts.
        /// </summary>
        public void DataChanged(DataRow row)
        {
            row["DIFF_QUANTITY"] = (decimal)row["ACTUAL_QUANTITY"] - (decimal)row["BOOK_QUANTITY"];
            row["DIFF_AMOUNT"] = (decimal)row["ACTUAL_AMOUNT"] - (decimal)row["BOOK_AMOUNT"];
            row["DIFF_AMOUNT_EXTRA"] = (decimal)row["ACTUAL_AMOUNT_EXTRA"] - (decimal)row["BOOK_AMOUNT_EXTRA"];
            // Commits the pending edit on the row so that the new values are current.
            row.EndEdit();
        }


        /// <summary>
        /// Creates a row through the base class and stamps it with the current scope. The string
        /// columns that CreateAdjustment later casts directly are filled here.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr = base.AddNew();

            dr["TRAN_ID"] = mTranId;
            if (mIsAllWarehouse)
            {
                // In all-warehouse scope the warehouse id is left empty; FillData overwrites it
                // with the warehouse from the balance data.
                dr["WAREHOUSE_ID"] = string.Empty;
            }
            else
            {
                dr["WAREHOUSE_ID"] = mWarehouseId;
            }
            dr["ADJUSTMENT_DATE"] = mDate;


            // These are set to empty strings rather than DBNull, so the (string) casts in
            // CreateAdjustment do not throw and the primary-key lookups in FillData compare
            // against strings.
            dr["ITEM_SOURCE_ID"] = string.Empty;
            dr["ITEM_GRADE_ID"] = string.Empty;

            return dr;
        }


        /// <summary>
        /// Rebuilds the book side of the sheet from warehouse balances. Existing rows have their
        /// book figures reset and then summed again; balance lines with no matching row become new
        /// rows whose actual figures start equal to their book figures. System variables decide
        /// whether prices are averaged, whether units form part of the match, and whether counted
        /// quantities start at zero.
        /// </summary>
        public void FillData()
        {
            WarehouseManager mWarehouseManager = new WarehouseManager(GARRERIAMain, this.DataSet.Tables["DM_ORGANIZATION"], this.DataLog);
            DataTable tblbalance;
            if (mIsAllWarehouse)
            {
                // The next day is passed so that balances include movements dated on mDate; for a
                // day D the bound is D+1.
                tblbalance = mWarehouseManager.GetAdjustmentBlance(mDate.AddDays(1), mTranId);
            }
            else
            {
                tblbalance = mWarehouseManager.GetAdjustmentBalance(mWarehouseId, mDate.AddDays(1), mTranId);
            }


            // Stays empty unless ADJUSTMENT_AVR_PRICE is set; it is read only inside branches
            // guarded by that same flag.
            DataTable tbl_avr_price = new DataTable();

            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_AVR_PRICE") )
            {
                if (mIsAllWarehouse)
                {
                    // Average prices use the same next-day bound, and GetAVRPrice applies it with
                    // a strict less-than test, so movements dated mDate are included.
                    tbl_avr_price = GetAVRPrice(mDate.AddDays(1));
                }
                else
                {
                    tbl_avr_price = GetAVRPrice( mWarehouseId, mDate.AddDays(1));
                }

            }


            // Book figures on existing rows are zeroed so that the sums below are not added on top
            // of an earlier fill. Actual figures the user entered are kept.
            foreach (DataRow dr in this.DataTable.Rows)
            {
                dr["BOOK_QUANTITY"] = 0;
                dr["BOOK_AMOUNT"] = 0;
                dr["BOOK_AMOUNT_EXTRA"] = 0;
                dr.EndEdit();
            }


            // A temporary primary key lets Rows.Find match balance lines to existing rows. With
            // average pricing the unit price is left out of the key, so all price lots of an item
            // fall into one row; without it, BOOK_UNIT_PRICE is part of the key and each price lot
            // gets its own row. Setting a key throws if existing rows already share a key value.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_AVR_PRICE"))
            {


                // When WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL is set, UNIT_ID joins the key, so the
                // same item in different units is kept in separate rows.
                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
                {
                    this.DataTable.PrimaryKey = new DataColumn[]
                    { this.DataTable.Columns["ORGANIZATION_ID"],
                    this.DataTable.Columns["WAREHOUSE_ID"],
                    this.DataTable.Columns["ITEM_ID"],
                    //New add
                    this.DataTable.Columns["UNIT_ID"],
                    this.DataTable.Columns["ITEM_GRADE_ID"]
                    };
                }
                else
                {
                    this.DataTable.PrimaryKey = new DataColumn[]
                    { this.DataTable.Columns["ORGANIZATION_ID"], 
                    this.DataTable.Columns["WAREHOUSE_ID"], 
                    this.DataTable.Columns["ITEM_ID"],
                    this.DataTable.Columns["ITEM_GRADE_ID"]
                    };

                }


            }
            else
            {

                if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
                {
                    this.DataTable.PrimaryKey = new DataColumn[]
                    { this.DataTable.Columns["ORGANIZATION_ID"],
                    this.DataTable.Columns["WAREHOUSE_ID"],
                    this.DataTable.Columns["ITEM_ID"],
                    this.DataTable.Columns["BOOK_UNIT_PRICE"],
                     //New add
                    this.DataTable.Columns["UNIT_ID"],
                    this.DataTable.Columns["ITEM_GRADE_ID"]
                    };
                }
                else
                {

                    this.DataTable.PrimaryKey = new DataColumn[]
                    { this.DataTable.Columns["ORGANIZATION_ID"], 
                    this.DataTable.Columns["WAREHOUSE_ID"], 
                    this.DataTable.Columns["ITEM_ID"],
                    this.DataTable.Columns["BOOK_UNIT_PRICE"],
                    this.DataTable.Columns["ITEM_GRADE_ID"]
                    };
                }

            }
            // The values passed to each Find call must be in the same order as the PrimaryKey
            // columns chosen above; a mismatch in order or count makes Find fail or miss.
            foreach (DataRow dr in tblbalance.Rows)
            {
                DataRow newrow;

                // In all-warehouse scope the lookup uses the balance line's own warehouse;
                // otherwise it uses mWarehouseId, which must match the WAREHOUSE_ID stored on the
                // rows.
                if (mIsAllWarehouse)
                {


                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_AVR_PRICE"))
                    {
                        if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
                        {
                            newrow = this.DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], dr["WAREHOUSE_ID"], dr["ITEM_ID"], dr["UNIT_ID"], dr["ITEM_GRADE_ID"] });
                        }
                        else
                        {
                            newrow = this.DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], dr["WAREHOUSE_ID"], dr["ITEM_ID"], dr["ITEM_GRADE_ID"] });
                        }
                    }
                    else
                    {

                        if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
                        {
                            // Without average pricing, the balance line's UNIT_PRICE is compared
                            // with the row's BOOK_UNIT_PRICE key column.
                            newrow = this.DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], dr["WAREHOUSE_ID"], dr["ITEM_ID"], dr["UNIT_PRICE"], dr["UNIT_ID"], dr["ITEM_GRADE_ID"] });
                        }
                        else
                        {
                            newrow = this.DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], dr["WAREHOUSE_ID"], dr["ITEM_ID"], dr["UNIT_PRICE"], dr["ITEM_GRADE_ID"] });
                        }
                    }

                }
                else
                {

                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_AVR_PRICE"))
                    {
                        if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
                        {
                            newrow = DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], mWarehouseId, dr["ITEM_ID"],  dr["UNIT_ID"], dr["ITEM_GRADE_ID"] });
                        }
                        else
                        {
                            newrow = DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], mWarehouseId, dr["ITEM_ID"],  dr["ITEM_GRADE_ID"] });
                        }
                    }
                    else
                    {
                        if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
                        {
                            newrow = DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], mWarehouseId, dr["ITEM_ID"], dr["UNIT_PRICE"], dr["UNIT_ID"], dr["ITEM_GRADE_ID"] });
                        }
                        else
                        {
                            newrow = DataTable.Rows.Find(new object[] { dr["ORGANIZATION_ID"], mWarehouseId, dr["ITEM_ID"], dr["UNIT_PRICE"], dr["ITEM_GRADE_ID"] });
                        }
                    }
                }

                // A match adds the line's figures to the row. Example: under average pricing,
                // lines for the same item at prices 10 and 12 with quantities 5 and 3 both hit one
                // row, giving a BOOK_QUANTITY of 8.
                if (newrow != null)
                {
                    newrow["ITEM_NAME"] = dr["ITEM_NAME"];
                    newrow["UNIT_ID"] = dr["UNIT_ID"];
                    // The stock account comes from the item's ACCOUNT_ID_COST in the balance data,
                    // and CreateAdjustment later posts against it.
                    newrow["ACCOUNT_ID"] = dr["ACCOUNT_ID_COST"];
                    //Tinh
                    newrow["BOOK_QUANTITY"] = (decimal)newrow["BOOK_QUANTITY"] + (decimal)dr["QUANTITY"];
                    newrow["BOOK_AMOUNT"] = (decimal)newrow["BOOK_AMOUNT"] + (decimal)dr["AMOUNT"];
                    newrow["BOOK_AMOUNT_EXTRA"] = (decimal)newrow["BOOK_AMOUNT_EXTRA"] + (decimal)dr["AMOUNT_EXTRA"];

                    newrow["ACTUAL_QUANTITY"] = (decimal)newrow["ACTUAL_QUANTITY"];
                    newrow["ACTUAL_AMOUNT"] = (decimal)newrow["ACTUAL_AMOUNT"];
                    newrow["ACTUAL_AMOUNT_EXTRA"] = (decimal)newrow["ACTUAL_AMOUNT_EXTRA"];
                    //Xem co tinh gia binh quan ko


                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_AVR_PRICE"))
                    {
                        // Single quotes in the item id are doubled so that the DataView filter
                        // expression stays valid. The average-price table is filtered by item id
                        // alone, and its first match is used.
                        DataView dv = new DataView(tbl_avr_price, "ITEM_ID = '" + dr["ITEM_ID"].ToString().Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            // The book unit price becomes the average, and the actual amounts are
                            // recomputed as actual quantity times that average. Example:
                            // ACTUAL_QUANTITY 4 at an average of 12.5 gives 50 for both
                            // ACTUAL_AMOUNT and ACTUAL_AMOUNT_EXTRA.
                            newrow["BOOK_UNIT_PRICE"] = dv[0]["UNIT_PRICE"];
                            newrow["ACTUAL_QUANTITY"] = (decimal)newrow["ACTUAL_QUANTITY"];
                            newrow["ACTUAL_AMOUNT"] = (decimal)newrow["ACTUAL_QUANTITY"] * (decimal)dv[0]["UNIT_PRICE"];
                            newrow["ACTUAL_AMOUNT_EXTRA"] = (decimal)newrow["ACTUAL_QUANTITY"] * (decimal)dv[0]["UNIT_PRICE"];

                        }
                    }


                    //Sua ngay 12/2/2015 zero actual quantity
                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_ZERO_ACTUAL_QUANTITY"))
                    {
                        // With ADJUSTMENT_ZERO_ACTUAL_QUANTITY the count starts at zero, so the
                        // difference equals minus the book figures. Example: book 8 units worth
                        // 100 gives DIFF_QUANTITY -8 and DIFF_AMOUNT -100.
                        newrow["ACTUAL_QUANTITY"] = (decimal)0;
                        newrow["ACTUAL_AMOUNT"] = (decimal)0;
                        newrow["ACTUAL_AMOUNT_EXTRA"] = (decimal)0;
                       
                    }

                    // Differences are computed last, after the pricing and zeroing steps above, so
                    // that they reflect the final actual values.
                    newrow["DIFF_QUANTITY"] = (decimal)newrow["ACTUAL_QUANTITY"] - (decimal)newrow["BOOK_QUANTITY"];
                    newrow["DIFF_AMOUNT"] = (decimal)newrow["ACTUAL_AMOUNT"] - (decimal)newrow["BOOK_AMOUNT"];
                    newrow["DIFF_AMOUNT_EXTRA"] = (decimal)newrow["ACTUAL_AMOUNT_EXTRA"] - (decimal)newrow["BOOK_AMOUNT_EXTRA"];

                }
                else
                {
                    // AddNew stamps the scope values, and the columns below then take over from
                    // the balance line, including the line's warehouse in all-warehouse scope.
                    newrow = this.AddNew();

                    newrow["TRAN_ID"] = mTranId;
                    if (mIsAllWarehouse)
                    {
                        newrow["WAREHOUSE_ID"] = dr["WAREHOUSE_ID"];
                    }
                    else
                    {
                        newrow["WAREHOUSE_ID"] = mWarehouseId;
                    }

                    newrow["ORGANIZATION_ID"] = dr["ORGANIZATION_ID"];
                    newrow["ITEM_SOURCE_ID"] = dr["ITEM_SOURCE_ID"];
                    newrow["ITEM_GRADE_ID"] = dr["ITEM_GRADE_ID"];
                    newrow["ADJUSTMENT_DATE"] = mDate;
                    newrow["ITEM_ID"] = dr["ITEM_ID"];
                    newrow["ACTUAL_UNIT_PRICE"] = dr["UNIT_PRICE"];
                    // Book and actual unit prices both start at the balance line's price, which
                    // under average pricing may be replaced below.
                    newrow["BOOK_UNIT_PRICE"] = dr["UNIT_PRICE"];
                    newrow["ITEM_NAME"] = dr["ITEM_NAME"];
                    newrow["UNIT_ID"] = dr["UNIT_ID"];



                    newrow["BOOK_QUANTITY"] = dr["QUANTITY"];
                    newrow["BOOK_AMOUNT"] = dr["AMOUNT"];
                    newrow["BOOK_AMOUNT_EXTRA"] = dr["AMOUNT_EXTRA"];

                    // Actual figures start equal to book figures, so a newly listed item shows no
                    // difference until a count is entered.
                    newrow["ACTUAL_QUANTITY"] = dr["QUANTITY"];
                    newrow["ACTUAL_AMOUNT"] = dr["AMOUNT"];
                    newrow["ACTUAL_AMOUNT_EXTRA"] = dr["AMOUNT_EXTRA"];
                    newrow["ACCOUNT_ID"] = dr["ACCOUNT_ID_COST"];

                    // Zero differences follow from copying the book figures into the actual
                    // columns above.
                    newrow["DIFF_QUANTITY"] = (decimal)0;
                    newrow["DIFF_AMOUNT"] = (decimal)0;
                    newrow["DIFF_AMOUNT_EXTRA"] = (decimal)0;

                    // Empty strings rather than DBNull keep the casts in CreateAdjustment and the
                    // ToString tests in UpdateAccount and the document builders working.
                    newrow["COMMENTS"] = string.Empty; ;
                    newrow["ADJUST_ACCOUNT_ID"] = string.Empty; ;
                    newrow["ADJUSTMENT_STATUS"] = string.Empty; ;
                    newrow["PR_DETAIL_ID"] = string.Empty;



                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_AVR_PRICE"))
                    {
                        DataView dv = new DataView(tbl_avr_price, "ITEM_ID = '" + dr["ITEM_ID"].ToString().Replace("'", "''") + "'", "", DataViewRowState.CurrentRows);
                        if (dv.Count > 0)
                        {
                            newrow["BOOK_UNIT_PRICE"] = dv[0]["UNIT_PRICE"];
                            // Actual amounts are computed from the balance line's quantity and the
                            // average price, for example 6 units at 15 give 90.
                            newrow["ACTUAL_AMOUNT"] = (decimal)dr["QUANTITY"] * (decimal)dv[0]["UNIT_PRICE"];
                            newrow["ACTUAL_AMOUNT_EXTRA"] = (decimal)dr["QUANTITY"] * (decimal)dv[0]["UNIT_PRICE"];

                        }
                    }

                    //Sua ngay 12/2/2015 zero actual quantity
                    if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("ADJUSTMENT_ZERO_ACTUAL_QUANTITY"))
                    {
                        newrow["ACTUAL_QUANTITY"] = (decimal)0;
                        newrow["ACTUAL_AMOUNT"] = (decimal)0;
                        newrow["ACTUAL_AMOUNT_EXTRA"] = (decimal)0;

                    }


                }
                // Commits the row's edits before the next balance line is processed.
                newrow.EndEdit();
            }
            // The key is removed again so that later edits and AddNew calls are not rejected as
            // duplicates, for example several new rows that still share empty key values.
            this.DataTable.PrimaryKey = null;
        }


        public override void SetRole()
        {
            GARRERIAFunction = GARRERIAFunctionCollection.ADJUSTMENT;
        }

        /// <summary>
        /// Fills the given sale manager with a new document listing rows whose quantity fell and
        /// whose status is MISTAKE_NO_REVENUE. The document is only prepared in the manager and not
        /// saved here; the header gets mWarehouseId, the generic customer, the main currency and
        /// exchange rate 1.
        /// </summary>
        public void CreateIssueTransaction( SaleManager saleManager)
        {


            // The manager is reset and a new header is added before any detail lines, so lines
            // from an earlier document do not carry over.
            saleManager.RestoreData();

            saleManager.AddNewData();
            saleManager.sale_detail.Restore();

            saleManager.sale.SetValue("WAREHOUSE_ID", mWarehouseId);
            saleManager.sale.SetValue("PR_DETAIL_ID", GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", GARRERIAMain.MainCurrency);
            saleManager.sale.SetValue("EXCHANGE_RATE", 1);

            //Warehouse_ID,PR_DETAIL_ID,CURRENCY_ID,EXCHANGE_RATE

            foreach (DataRow dr in this.DataTable.Rows)
            {

                if (this.IsValidRow(dr))
                {
                    // Only decreases with this status qualify; rows with other statuses are
                    // handled by the other builders or by none.
                    if ((decimal)dr["DIFF_QUANTITY"] < 0 && dr["ADJUSTMENT_STATUS"].ToString() == InventoryAdjustmentStatus.MISTAKE_NO_REVENUE )
                    {
                        
                        // Each qualifying row adds one detail line flagged with IS_PAYMENT 1.
                        DataRow newrow = saleManager.AddNewDetail(1);
                        saleManager.sale_detail.SetValue(newrow, "IS_PAYMENT", 1);
                        saleManager.sale_detail.SetValue(newrow, "ITEM_ID", dr["ITEM_ID"]);
                        // ItemIDChanged runs before the account is set, so the adjust account is
                        // the last value written to ACCOUNT_ID.
                        saleManager.ItemIDChanged(newrow);
                        saleManager.sale_detail.SetValue(newrow, "ACCOUNT_ID", dr["ADJUST_ACCOUNT_ID"]);
                      
                        // The negative difference is turned into a positive sale quantity.
                        // Example: DIFF_QUANTITY -2 gives QUANTITY 2, after which the warehouse
                        // quantity and the dependent columns are recalculated in the order shown.
                        saleManager.sale_detail.SetValue(newrow, "QUANTITY",((decimal)dr["DIFF_QUANTITY"])*-1);
                        saleManager.SetQuantityWH(newrow);

                        saleManager.ColumnValueChanged(newrow, "QUANTITY");
                        saleManager.ColumnValueChanged(newrow, "QUANTITY_WH");
                        saleManager.ColumnValueChanged(newrow);
                        saleManager.ValidateQuantity(newrow);
                        saleManager.UpdateVB(newrow);

                        // The cost of goods is set after the recalculation calls so that it ends
                        // up as the negated DIFF_AMOUNT; for example, -30 gives 30.
                        saleManager.sale_detail.SetValue(newrow, "COG_AMOUNT", ((decimal)dr["DIFF_AMOUNT"])*-1);
                        saleManager.ColumnValueChanged();
                    }
                }
            }

        }


        /// <summary>
        /// Mirrors CreateIssueTransaction on a purchase manager, for rows whose quantity rose and
        /// whose status is MISTAKE_NO_REVENUE. The parameter keeps the name saleManager even though
        /// it is a PurchaseManager.
        /// </summary>
        public void CreateReceiptTransaction(PurchaseManager saleManager)
        {


            saleManager.RestoreData();

            saleManager.AddNewData();
            saleManager.purchase_detail.Restore();

            saleManager.purchase.SetValue("WAREHOUSE_ID", mWarehouseId);
            saleManager.purchase.SetValue("PR_DETAIL_ID", GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID"));
            saleManager.purchase.SetValue("CURRENCY_ID", GARRERIAMain.MainCurrency);
            saleManager.purchase.SetValue("EXCHANGE_RATE", 1);

            //Warehouse_ID,PR_DETAIL_ID,CURRENCY_ID,EXCHANGE_RATE

            foreach (DataRow dr in this.DataTable.Rows)
            {

                if (this.IsValidRow(dr))
                {
                    // Only strictly positive quantity differences qualify, so a row with a zero
                    // quantity difference is never copied into a document.
                    if ((decimal)dr["DIFF_QUANTITY"] > 0 && dr["ADJUSTMENT_STATUS"].ToString() == InventoryAdjustmentStatus.MISTAKE_NO_REVENUE)
                    {

                        DataRow newrow = saleManager.AddNewDetail(1);
                        saleManager.purchase_detail.SetValue(newrow, "ITEM_ID", dr["ITEM_ID"]);
                        saleManager.ItemIDChanged(newrow);
                        saleManager.purchase_detail.SetValue(newrow, "ACCOUNT_ID", dr["ADJUST_ACCOUNT_ID"]);

                        // The positive difference is used as it stands, with no sign change.
                        saleManager.purchase_detail.SetValue(newrow, "QUANTITY", (decimal)dr["DIFF_QUANTITY"] );
                        saleManager.SetQuantityWH(newrow);

                        saleManager.ColumnValueChanged(newrow, "QUANTITY");
                        saleManager.ColumnValueChanged(newrow, "QUANTITY_WH");
                        saleManager.ColumnValueChanged(newrow);
                        saleManager.UpdateVB(newrow);

                        // AMOUNT and a UNIT_PRICE of 0 are written after UpdateVB, so these are
                        // the last values on the line before the final ColumnValueChanged call.
                        saleManager.purchase_detail.SetValue(newrow, "AMOUNT", (decimal)dr["DIFF_AMOUNT"] );
                        saleManager.purchase_detail.SetValue(newrow, "UNIT_PRICE", 0);
                        saleManager.ColumnValueChanged();
                    }
                }
            }

        }


        #region "Ham bo sung"
        /// <summary>
        /// Same steps as CreateIssueTransaction, but for decreases whose status is BROKEN.
        /// </summary>
        public void CreateIssueTransactionBroken(SaleManager saleManager)
        {


            saleManager.RestoreData();

            saleManager.AddNewData();
            saleManager.sale_detail.Restore();

            saleManager.sale.SetValue("WAREHOUSE_ID", mWarehouseId);
            saleManager.sale.SetValue("PR_DETAIL_ID", GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", GARRERIAMain.MainCurrency);
            saleManager.sale.SetValue("EXCHANGE_RATE", 1);

            //Warehouse_ID,PR_DETAIL_ID,CURRENCY_ID,EXCHANGE_RATE

            foreach (DataRow dr in this.DataTable.Rows)
            {

                if (this.IsValidRow(dr))
                {
                    // Rows qualify only when DIFF_QUANTITY is negative and ADJUSTMENT_STATUS
                    // equals BROKEN.
                    if ((decimal)dr["DIFF_QUANTITY"] < 0 && dr["ADJUSTMENT_STATUS"].ToString() == InventoryAdjustmentStatus.BROKEN)
                    {

                        DataRow newrow = saleManager.AddNewDetail(1);
                        saleManager.sale_detail.SetValue(newrow, "IS_PAYMENT", 1);
                        saleManager.sale_detail.SetValue(newrow, "ITEM_ID", dr["ITEM_ID"]);
                        saleManager.ItemIDChanged(newrow);
                        saleManager.sale_detail.SetValue(newrow, "ACCOUNT_ID", dr["ADJUST_ACCOUNT_ID"]);

                        // Example: DIFF_QUANTITY -5 and DIFF_AMOUNT -40 give QUANTITY 5 and, after
                        // the recalculations, COG_AMOUNT 40.
                        saleManager.sale_detail.SetValue(newrow, "QUANTITY", ((decimal)dr["DIFF_QUANTITY"]) * -1);
                        saleManager.SetQuantityWH(newrow);

                        saleManager.ColumnValueChanged(newrow, "QUANTITY");
                        saleManager.ColumnValueChanged(newrow, "QUANTITY_WH");
                        saleManager.ColumnValueChanged(newrow);
                        saleManager.ValidateQuantity(newrow);
                        saleManager.UpdateVB(newrow);

                        saleManager.sale_detail.SetValue(newrow, "COG_AMOUNT", ((decimal)dr["DIFF_AMOUNT"]) * -1);
                        saleManager.ColumnValueChanged();
                    }
                }
            }

        }
        /// <summary>
        /// Same steps as CreateIssueTransaction, but for decreases whose status is LOSS.
        /// </summary>
        public void CreateIssueTransactionLoss(SaleManager saleManager)
        {


            saleManager.RestoreData();

            saleManager.AddNewData();
            saleManager.sale_detail.Restore();

            saleManager.sale.SetValue("WAREHOUSE_ID", mWarehouseId);
            saleManager.sale.SetValue("PR_DETAIL_ID", GARRERIAMain.SystemVars.GetSystemVar("GENERIC_CUSTOMER_ID"));
            saleManager.sale.SetValue("CURRENCY_ID", GARRERIAMain.MainCurrency);
            saleManager.sale.SetValue("EXCHANGE_RATE", 1);

            //Warehouse_ID,PR_DETAIL_ID,CURRENCY_ID,EXCHANGE_RATE

            foreach (DataRow dr in this.DataTable.Rows)
            {

                if (this.IsValidRow(dr))
                {
                    // Rows qualify only when DIFF_QUANTITY is negative and ADJUSTMENT_STATUS
                    // equals LOSS.
                    if ((decimal)dr["DIFF_QUANTITY"] < 0 && dr["ADJUSTMENT_STATUS"].ToString() == InventoryAdjustmentStatus.LOSS)
                    {

                        DataRow newrow = saleManager.AddNewDetail(1);
                        saleManager.sale_detail.SetValue(newrow, "IS_PAYMENT", 1);
                        saleManager.sale_detail.SetValue(newrow, "ITEM_ID", dr["ITEM_ID"]);
                        saleManager.ItemIDChanged(newrow);
                        saleManager.sale_detail.SetValue(newrow, "ACCOUNT_ID", dr["ADJUST_ACCOUNT_ID"]);

                        // The quantity and, further down, COG_AMOUNT are negated, in the same
                        // order of calls as the other issue builders.
                        saleManager.sale_detail.SetValue(newrow, "QUANTITY", ((decimal)dr["DIFF_QUANTITY"]) * -1);
                        saleManager.SetQuantityWH(newrow);

                        saleManager.ColumnValueChanged(newrow, "QUANTITY");
                        saleManager.ColumnValueChanged(newrow, "QUANTITY_WH");
                        saleManager.ColumnValueChanged(newrow);
                        saleManager.ValidateQuantity(newrow);
                        saleManager.UpdateVB(newrow);

                        saleManager.sale_detail.SetValue(newrow, "COG_AMOUNT", ((decimal)dr["DIFF_AMOUNT"]) * -1);
                        saleManager.ColumnValueChanged();
                    }
                }
            }

        }
        #endregion




        /// <summary>
        /// Computes one average unit price per item across all warehouses: summed amount divided by
        /// summed quantity, taken over the opening balance plus the movements from the first day of
        /// the first year up to, but not including, todate. Example: opening 10 units worth 100,
        /// receipts of 10 worth 140 and issues of 5 worth 60 give 15 units worth 180, a price of
        /// 12.
        /// </summary>
        public DataTable GetAVRPrice(DateTime todate)
        {

            // The organization condition built from this table is inserted into every query, so
            // every part of the sum covers the same organizations.
            DataTable organization_tbl = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            string organization_filter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, organization_tbl);


            // Comma-separated lists of transaction ids, turned into SQL IN lists by
            // Functions.PopulateString. An empty variable adds no condition.
            string recev_TALLY_trans = this.GARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED").ToString();
            string issue_TALLY_trans = this.GARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED").ToString();
            // The filter starts as an always-true condition so that the optional clauses can be
            // appended with "and".
            string filter = " 1 = 1 ";


            if (issue_TALLY_trans != string.Empty)
            {
                filter = filter + " and (WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(issue_TALLY_trans);
            }
            if (recev_TALLY_trans != string.Empty)
            {
                filter = filter + " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(recev_TALLY_trans) + ")";
            }



            // Every query below loads into the same "BALANCE" table, so their rows accumulate
            // there and are summed only at the grouping step.
            DataSet ds_balance = new DataSet();
            string sql = string.Empty;


            // With WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL the queries use QUANTITY_EXTRA with
            // UNIT_ID_ACTUAL aliased as UNIT_ID; otherwise they use QUANTITY with the item's own
            // UNIT_ID. Both variants produce the same column names.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
            {
                // Opening balance: WAREHOUSE_BALANCE_VIEW rows dated exactly on the first day of
                // the first year. QUANTITY_OUT and QUANTITY_IN are computed as sums times zero
                // only so that every query returns the same columns.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE," +
                " SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA " +
                 " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN " +
                " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " + organization_filter +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
                //Item
                ",DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE"
                ;

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");



                // Issues (ISSUE_RECEIVE 'X') before todate, with quantity and amounts negated so
                // that summing subtracts them from the balance.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT * -1) AS AMOUNT," +
                " SUM(QUANTITY_EXTRA * -1) AS QUANTITY, SUM(AMOUNT_EXTRA * -1)  AS AMOUNT_EXTRA " +
                 " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN " +
                "  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='X' AND" +
                " TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " AND " + organization_filter +
                                //new
                "AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

                // Receipts (ISSUE_RECEIVE 'N') before todate, added with positive signs.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT) AS AMOUNT," +
                " SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA" +
                 " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='N'" +
                " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " AND " + organization_filter +
                //new
                "AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

                //Cong thi trong ngay la o ngay do nen 
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT * 0) AS AMOUNT," +
                " SUM(QUANTITY_EXTRA * 0) AS QUANTITY, SUM(AMOUNT_EXTRA * 0)  AS AMOUNT_EXTRA" +
                " , SUM(QUANTITY_EXTRA)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY_EXTRA*0)  AS QUANTITY_IN " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='X' AND" +
                " TRAN_DATE = " + Functions.ParseDate(todate) +
                " AND " + organization_filter +
                 //new
                "AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");







            }
            else
            {

                // Same four queries as above, using QUANTITY and DM_ITEM.UNIT_ID instead of the
                // extra-unit columns.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"+
                ",DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE," +
                " SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA " +
                 " , SUM(QUANTITY*0)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY*0)  AS QUANTITY_IN " +
                " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " + organization_filter +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
                //Item
                  ",DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE" 
                ;

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");


                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"+
                ",DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT * -1) AS AMOUNT," +
                " SUM(QUANTITY * -1) AS QUANTITY, SUM(AMOUNT_EXTRA * -1)  AS AMOUNT_EXTRA " +
                 " , SUM(QUANTITY*0)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY*0)  AS QUANTITY_IN " +
                "  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='X' AND" +
                " TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " AND " + organization_filter +
                                //new
                "AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"

                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"
                + ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT) AS AMOUNT," +
                " SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA" +
                 " , SUM(QUANTITY*0)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY*0)  AS QUANTITY_IN " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='N'" +
                " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " AND " + organization_filter +
                //new
                "AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

                //Cong thi trong ngay la o ngay do nen 
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,WAREHOUSE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"+
                 ",DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT * 0) AS AMOUNT," +
                " SUM(QUANTITY * 0) AS QUANTITY, SUM(AMOUNT_EXTRA * 0)  AS AMOUNT_EXTRA" +
                " , SUM(QUANTITY)  AS QUANTITY_OUT " +
                " , SUM(QUANTITY*0)  AS QUANTITY_IN " +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='X' AND" +
                " TRAN_DATE = " + Functions.ParseDate(todate) +
                " AND " + organization_filter +
                 //new
                "AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                " WAREHOUSE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
                //Item
                  ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

            

            }

            // Rows appended by the loads are marked Unchanged before grouping.
            ds_balance.Tables["BALANCE"].AcceptChanges();
            // Groups every loaded row by ITEM_ID alone, so different warehouses, organizations,
            // grades, units and prices of one item merge into a single sum.
            Functions.GroupTable(ds_balance, "BALANCE", "BALANCESUM", "ITEM_ID", "QUANTITY,AMOUNT,AMOUNT_EXTRA,QUANTITY_IN,QUANTITY_OUT");

            foreach (DataRow dr in ds_balance.Tables["BALANCESUM"].Rows)
            {
                // An item whose summed quantity is zero gets a price of 0 instead of causing a
                // division by zero.
                if ((decimal)dr["QUANTITY"] != 0)
                {
                    dr["UNIT_PRICE"] = (decimal)dr["AMOUNT"] / (decimal)dr["QUANTITY"];
                }
                else
                {
                    dr["UNIT_PRICE"] = 0;
                }
            }

            // The copy is returned because the working DataSet is cleared next.
            DataTable result = ds_balance.Tables["BALANCESUM"].Copy();


            Functions.ClearDataSet(ds_balance);
            return result;

        }


        /// <summary>
        /// Warehouse-scoped version of the average price. All three queries bind warehouse_id as a
        /// parameter, and WAREHOUSE_ID is neither selected nor grouped. There is no query for
        /// issues dated on todate and no QUANTITY_IN or QUANTITY_OUT column, so only quantity and
        /// amounts are summed.
        /// </summary>
        public DataTable GetAVRPrice( string warehouse_id, DateTime todate)
        {

            DataTable organization_tbl = this.GARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            string organization_filter = Dm_Organization.GetOrganizationFilter(GARRERIAMain, organization_tbl);


            string recev_TALLY_trans = this.GARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED").ToString();
            string issue_TALLY_trans = this.GARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED").ToString();
            // As in the all-warehouse version, this condition applies only to rows dated on
            // todate; the other queries allow any other date through.
            string filter = " 1 = 1 ";


            if (issue_TALLY_trans != string.Empty)
            {
                filter = filter + " and (WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(issue_TALLY_trans);
            }
            if (recev_TALLY_trans != string.Empty)
            {
                filter = filter + " and WAREHOUSE_VIEW.TRAN_ID not in " + Functions.PopulateString(recev_TALLY_trans) + ")";
            }



            DataSet ds_balance = new DataSet();
            string sql = string.Empty;


            // The unit choice follows WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL exactly as in the
            // all-warehouse version.
            if ((bool)this.GARRERIAMain.SystemVars.GetSystemVar("WAREHOUSE_BALANCE_BY_UNIT_ID_ACTUAL"))
            {

                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST," +
              " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE," +
              " SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA " +
              " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
              " WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
              " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
              " AND " + organization_filter +
              " GROUP BY " +
              " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
              //Nhap
              " DM_ITEM.ACCOUNT_ID_COST," +
              " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
              //Item
              ",DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE"
              ;

                // Each query creates a new command, so the warehouse parameter is added to each
                // one separately.
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");



                // Issues before todate for this warehouse, negated so that they reduce the running
                // totals.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT * -1) AS AMOUNT," +
                " SUM(QUANTITY_EXTRA * -1) AS QUANTITY, SUM(AMOUNT_EXTRA * -1)  AS AMOUNT_EXTRA " +
                "  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='X' AND" +
                " TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " AND " + organization_filter +
                                //new
                " AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
                //Item
                  ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

                // Receipts before todate for this warehouse, added with positive signs.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL as UNIT_ID,DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT) AS AMOUNT," +
                " SUM(QUANTITY_EXTRA) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA" +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='N'" +
                " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " AND " + organization_filter +
                //new
                " AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,UNIT_ID_ACTUAL" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

            }
            else
            {
                // Same three queries with QUANTITY and DM_ITEM.UNIT_ID.
                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST," +
              " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"+",DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,WAREHOUSE_BALANCE_VIEW.UNIT_PRICE," +
              " SUM(AMOUNT) AS AMOUNT, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA " +
              " from WAREHOUSE_BALANCE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
              " WHERE TRAN_DATE = " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
              " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
              " AND " + organization_filter +
              " GROUP BY " +
              " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
              //Nhap
              " DM_ITEM.ACCOUNT_ID_COST," +
              " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
              //Item
              ",DM_ITEM.COST_METHOD,WAREHOUSE_BALANCE_VIEW.ITEM_ID,UNIT_PRICE"
              ;

                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");




                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"+
                ",DM_ITEM.COST_METHOD, WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT * -1) AS AMOUNT," +
                " SUM(QUANTITY * -1) AS QUANTITY, SUM(AMOUNT_EXTRA * -1)  AS AMOUNT_EXTRA " +
                "  from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='X' AND" +
                " TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " AND " + organization_filter +
                                //new
                " AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
                //Item
                 ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

                sql = " select ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID,DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID"+
                ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE," +
                "SUM(AMOUNT) AS AMOUNT," +
                " SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT_EXTRA)  AS AMOUNT_EXTRA" +
                " from WAREHOUSE_VIEW INNER JOIN DM_ITEM ON WAREHOUSE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                " WHERE ISSUE_RECEIVE='N'" +
                " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfFirstYear) +
                " AND " +
                " TRAN_DATE < " + Functions.ParseDate(todate) +
                " and WAREHOUSE_ID = " + GARRERIAMain.BuildParameterName("WAREHOUSE_ID") +
                " AND " + organization_filter +
                //new
                " AND (" + filter + " or TRAN_DATE <> " + Functions.ParseDate(todate) + ")" +
                " GROUP BY " +
                " ORGANIZATION_ID,ITEM_SOURCE_ID,ITEM_GRADE_ID," +
                //Nhap
                " DM_ITEM.ACCOUNT_ID_COST," +
                " DM_ITEM.ITEM_NAME,DM_ITEM.UNIT_ID" +
                //Item
                  ",DM_ITEM.COST_METHOD,WAREHOUSE_VIEW.ITEM_ID,WAREHOUSE_VIEW.UNIT_PRICE"
                ;

                dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "WAREHOUSE_ID", DbType.String, warehouse_id);
                GARRERIAMain.DbMain.LoadDataSet(dbCommand, ds_balance, "BALANCE");

            }

            ds_balance.Tables["BALANCE"].AcceptChanges();
            // Grouping by ITEM_ID sums only quantity and the two amounts, which are the only
            // numeric columns these queries return.
            Functions.GroupTable(ds_balance, "BALANCE", "BALANCESUM", "ITEM_ID", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

            foreach (DataRow dr in ds_balance.Tables["BALANCESUM"].Rows)
            {
                // A zero summed quantity gives a price of 0. Example: 12 units worth 150 give
                // 12.5.
                if ((decimal)dr["QUANTITY"] != 0)
                {
                    dr["UNIT_PRICE"] = (decimal)dr["AMOUNT"] / (decimal)dr["QUANTITY"];
                }
                else
                {
                    dr["UNIT_PRICE"] = 0;
                }

            }

            // The result is copied out before ClearDataSet empties the working tables.
            DataTable result = ds_balance.Tables["BALANCESUM"].Copy();
           

            Functions.ClearDataSet(ds_balance);
            return result;

        }


        /// <summary>
        /// Recomputes a row from its counted quantity at the book unit price and refreshes both
        /// differences. Example: ACTUAL_QUANTITY 6 at BOOK_UNIT_PRICE 15 with book figures of 5
        /// units and 75 gives ACTUAL_AMOUNT 90, DIFF_QUANTITY 1 and DIFF_AMOUNT 15. The
        /// extra-amount columns are not touched.
        /// </summary>
        public void CaculActualAmount(DataRow detailrow)
        {

            decimal book_quantity = (decimal)detailrow["BOOK_QUANTITY"];
            decimal book_amount = (decimal)detailrow["BOOK_AMOUNT"];
            decimal actual_quantity = (decimal)detailrow["ACTUAL_QUANTITY"];
            decimal book_unit_price = (decimal)detailrow["BOOK_UNIT_PRICE"];
            decimal actual_amount = (decimal)detailrow["BOOK_UNIT_PRICE"];

            // The product is stored in the row and kept in the local variable, so the difference
            // below uses the new actual amount.
            detailrow["ACTUAL_AMOUNT"] = actual_amount =  actual_quantity * book_unit_price;

            detailrow["DIFF_QUANTITY"] = actual_quantity - book_quantity;
            detailrow["DIFF_AMOUNT"] = actual_amount - book_amount;
        }
        /// <summary>
        /// For a directly edited actual amount, only DIFF_AMOUNT is refreshed; DIFF_QUANTITY and
        /// DIFF_AMOUNT_EXTRA keep their values. Example: ACTUAL_AMOUNT 80 and BOOK_AMOUNT 100 give
        /// -20.
        /// </summary>
        public void CaculDiffAmount(DataRow detailrow)
        {

            decimal book_amount = (decimal)detailrow["BOOK_AMOUNT"];
            decimal actual_amount = (decimal)detailrow["ACTUAL_AMOUNT"];
            
            detailrow["DIFF_AMOUNT"] = actual_amount - book_amount;
        }
    }
}
