/*
 * Loads, edits and counts the rows that tie one payment transaction to the purchase-side documents
 * it pays, kept in the purchase_payment table of a shared DataSet. The constructor stores the
 * payment's tran id, key and account, then LoadFields declares the columns and LoadData fills the
 * table with the rows already linked to that payment. Each row is joined to its source document
 * and ledger amounts. GetUnpaidPurchase instead collects every open credit for one account and
 * detail id, nets it against payments already recorded, and appends candidate rows with a
 * suggested exchange rate. The PR_PAYMENT_DETAIL system variable chooses per-line or per-document
 * data in both paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;
using GARRERIA.ShareBusiness.POS;
using System.Data.Common;

using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Purchase
{
    /// <summary>
    /// Business object over the purchase_payment table. The three private fields act as the query
    /// context for LoadData and AddNew, so they must be set before either runs: through the
    /// constructor, SetParameters or Account_ID. GetUnpaidPurchase does not read them and takes its
    /// account and detail id as arguments. Rows it adds sit beside the loaded ones in the same
    /// DataTable until DeleteUnpaidData removes those that carry no payment.
    /// </summary>
    public class Purchase_Payment:ObjectBase
    {
        /// <summary>
        /// Transaction id of the payment being edited. It is bound as the TRAN_ID parameter in
        /// every LoadData query and is copied into tran_id by AddNew. When it equals string.Empty,
        /// LoadData takes its schema-only branch instead of querying real rows.
        /// </summary>
        private string mTran_Id;
        /// <summary>
        /// Key of the payment document. It is bound as PR_KEY_PAYMENT and written to pr_key_payment
        /// on new rows. It stays Guid.Empty when the constructor receives a null key.
        /// </summary>
        private Guid mTran_Pr_Key;

        /// <summary>
        /// Ledger account whose credit entries LoadData looks up, bound as the ACCOUNT_ID
        /// parameter.
        /// </summary>
        private string mAccount_Id;

        /// <summary>
        /// The base call fixes the table name to purchase_payment, and the constructor then loads
        /// data at once. The caller must therefore pass a non-empty tran_id to get real rows, or
        /// string.Empty to get only the column layout.
        /// </summary>
        public Purchase_Payment(GARRERIAMain ftsmain, System.Data.DataSet dataset,string tran_id,
                                    object tran_pr_key,string accountid)
            : base(ftsmain, dataset,"purchase_payment",false)
        {
            // Both values are stored before LoadData runs, because its queries read the fields
            // directly rather than taking arguments.
            mTran_Id = tran_id;
            Account_ID = accountid;

            // A null key leaves mTran_Pr_Key at Guid.Empty. A non-null key must be a boxed Guid,
            // otherwise the unboxing cast throws InvalidCastException.
            if (tran_pr_key != null)
            {
                mTran_Pr_Key = ((Guid)tran_pr_key);
            }

            // LoadFields must run first, because it builds FieldCollection and ExcludedFieldList
            // for the base class before any rows are read.
            LoadFields();
            LoadData();
        }

        /// <summary>
        /// Account filter for LoadData. Changing it has no effect on rows already loaded until
        /// LoadData is called again.
        /// </summary>
        public string Account_ID
        {
            get
            {
                return mAccount_Id;
            }
            set
            {
                mAccount_Id = value;
            }
        }

        /// <summary>
        /// Repoints the object at another payment without reloading anything. A later LoadData or
        /// AddNew picks up the new values. Unlike the constructor, it has no null check on the key.
        /// </summary>
        public void SetParameters(string tran_id,object tran_pr_key)
        {
            GARRERIAMain.ExceptionManager.LogError("6");

            mTran_Id = tran_id;

            GARRERIAMain.ExceptionManager.LogError("7");

            // The key is unboxed directly, so a null argument throws NullReferenceException and a
            // non-Guid value throws InvalidCastException. mTran_Id has already been overwritten by
            // then, which leaves the two fields out of step.
            mTran_Pr_Key = ((Guid)tran_pr_key);

            GARRERIAMain.ExceptionManager.LogError("8");
        }

        /// <summary>
        /// Declares every column the base class knows about, each with a DbType taken through
        /// FieldManager for this table. The list covers the stored payment columns and the
        /// PURCHASE_*, REMAIN_* and TT values that only come from joins or computed expressions in
        /// the queries below. The list is rebuilt from scratch on each call.
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>();

            // Only PR_KEY passes the extra true flag to GetFieldInfo. EndEdit later relies on this
            // column being a Guid when it assigns fresh keys.
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY", DbType.Guid, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FR_KEY", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PR_KEY_PAYMENT", DbType.Guid));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAN_ID", DbType.String));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "EXCHANGE_RATE", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_AMOUNT_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PAYMENT_AMOUNT_EQUIVALENT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTED_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ADJUSTED_AMOUNT_EXTRA", DbType.Currency));
            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_TRAN_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_TRAN_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_TRAN_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_VAT_TRAN_NO", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_PAYMENT_DATE", DbType.Date));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_CURRENCY_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_ITEM_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_EXCHANGE_RATE", DbType.Currency));            
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_EXCHANGE_RATE_EXTRA", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_DESCRIPTION", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_JOB_ID", DbType.String));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_AMOUNT_ORIG", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PURCHASE_AMOUNT_EXTRA", DbType.Currency));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "IS_BALANCE", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TT", DbType.Boolean));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "ACCOUNT_ID_CONTRA", DbType.String));

            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_AMOUNT", DbType.Currency));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMAIN_AMOUNT_ORIG", DbType.Currency));
            

            

            // The excluded names are the values this class fills from joined tables, computed
            // expressions or the TT column it adds itself. PURCHASE_ITEM_ID is left out of the
            // list, and the queries read it from PURCHASE_PAYMENT itself. A column added to a
            // query as an alias, rather than read from purchase_payment, belongs in this string
            // too.
            ExcludedFieldList = "PURCHASE_TRAN_ID," +
                                "PURCHASE_TRAN_NO," +
                                "PURCHASE_TRAN_DATE," +
                                "PURCHASE_PAYMENT_DATE," +
                                "PURCHASE_VAT_TRAN_NO," +
                                "PURCHASE_CURRENCY_ID,PURCHASE_EXCHANGE_RATE,PURCHASE_EXCHANGE_RATE_EXTRA,PURCHASE_AMOUNT,PURCHASE_AMOUNT_ORIG,PURCHASE_AMOUNT_EXTRA,TT,PURCHASE_DESCRIPTION,PURCHASE_JOB_ID,,REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG";
        }

        /// <summary>
        /// New rows get the current payment's tran id and key on top of whatever base.AddNew fills
        /// in. Call SetParameters first when working on a different payment, or the row is attached
        /// to the old one.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow dr= base.AddNew();

            // Uses the field values at the time of the call, not at construction, so SetParameters
            // changes take effect here.
            dr["tran_id"] = mTran_Id;
            dr["pr_key_payment"] = mTran_Pr_Key;

            // Closes the edit opened by the two assignments, so the row holds the values before it
            // is returned to the caller.
            dr.EndEdit();

            return dr;
        }

        /// <summary>
        /// Adds no checks of its own and defers entirely to the base rules.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Produces an empty table with the same columns LoadData would give. The query's WHERE 1=0
        /// matches no rows, while its select list and aliases still define the schema that the base
        /// class and the grid-side code expect.
        /// </summary>
        public override void LoadEmptyData()
        {
            // TT is removed before loading because the same DataTable is reused across loads.
            // Adding a second column named TT further down would throw DuplicateNameException.
            if (DataTable != null)
            {
                if (DataTable.Columns.IndexOf("TT") >= 0)
                {
                    DataTable.Columns.Remove("TT");
                }
            }

            string str;
            // Cross-joins PURCHASE, PURCHASE_DETAIL, PURCHASE_PAYMENT and LEDGER only to borrow
            // their column types. The amount aggregates such as SUM(LEDGER.AMOUNT_EXTRA * 0) keep
            // a numeric type for REMAIN_AMOUNT and REMAIN_AMOUNT_ORIG without reading any data.
            str = "select " + TableNameOrig + ".*, PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                  "PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                  "PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID,PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PURCHASE.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID," +
                  "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA, " +
                  "SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG  from PURCHASE " +
                  ", PURCHASE_DETAIL, PURCHASE_PAYMENT, LEDGER WHERE  1=0" +
                  " group by PURCHASE_PAYMENT.PR_KEY,PURCHASE_PAYMENT.FR_KEY,PURCHASE_PAYMENT.PR_KEY_PAYMENT, PURCHASE_PAYMENT.TRAN_ID," +
                  "PURCHASE_PAYMENT.EXCHANGE_RATE,PURCHASE_PAYMENT.PAYMENT_AMOUNT,PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,PURCHASE_PAYMENT.IS_BALANCE," +
                  "PURCHASE.TRAN_ID,PURCHASE.TRAN_NO,PURCHASE.EXCHANGE_RATE,PURCHASE.EXCHANGE_RATE_EXTRA," +
                  " PURCHASE.TRAN_DATE,PURCHASE.PAYMENT_DATE, PURCHASE.VAT_TRAN_NO,PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,PURCHASE_PAYMENT.ACCOUNT_ID_CONTRA";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

            GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

            // The first query of a load goes through the base loader. Further queries elsewhere in
            // this class add rows through DbMain.LoadDataSet into the same table name.
            LoadDataByCommand(cmd);

            // TT is added locally as an Int16 column defaulting to 1, so every existing and future
            // row starts with 1.
            var dc = new DataColumn("TT", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 1;
            DataTable.Columns.Add(dc);

            // For documents in the main currency, the original amount is made equal to the booked
            // amount. For example, PURCHASE_AMOUNT 500 in the main currency sets
            // PURCHASE_AMOUNT_ORIG to 500. On an empty load the loop has nothing to visit.
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                {
                    dr["PURCHASE_amount_orig"] = dr["PURCHASE_AMOUNT"];
                }

            }
            // Marks the TT defaults and the amount copies as the baseline, so they do not show up
            // as pending row changes.
            DataTable.AcceptChanges();
        }


        /// <summary>
        /// Reloads the rows for the payment in mTran_Id and mTran_Pr_Key, limited to credit ('CRD')
        /// entries on Account_ID. Current-year rows are those whose TRAN_DATE falls between the
        /// year's first and last day. Balance rows come from PAYMENT_BALANCE_VIEW with BALANCE_DATE
        /// after the year start minus one year and up to and including the year start. Both windows
        /// come from the main object's DayStartOfCurrentYear and DayEndOfCurrentYear.
        /// </summary>
        public override void LoadData()
        {
            if (DataTable != null)
            {
                if (DataTable.Columns.IndexOf("TT") >= 0)
                {
                    DataTable.Columns.Remove("TT");
                }
            }

            // An empty transaction id means no payment yet. The same WHERE 1=0 query as
            // LoadEmptyData gives an empty table with the full column set. A null id does not
            // match string.Empty and falls through to the real queries.
            if (mTran_Id == string.Empty)
            {
                var str = "select " + TableNameOrig + ".*, PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID,PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PURCHASE.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID," +
                          "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA, " +
                          "SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG  from PURCHASE " +
                          ", PURCHASE_DETAIL, PURCHASE_PAYMENT, LEDGER WHERE  1=0" +
                          " group by PURCHASE_PAYMENT.PR_KEY,PURCHASE_PAYMENT.FR_KEY,PURCHASE_PAYMENT.PR_KEY_PAYMENT, PURCHASE_PAYMENT.TRAN_ID," +
                          "PURCHASE_PAYMENT.EXCHANGE_RATE,PURCHASE_PAYMENT.PAYMENT_AMOUNT,PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,PURCHASE_PAYMENT.IS_BALANCE," +
                          "PURCHASE.TRAN_ID,PURCHASE.TRAN_NO,PURCHASE.EXCHANGE_RATE,PURCHASE.EXCHANGE_RATE_EXTRA," +
                          " PURCHASE.TRAN_DATE,PURCHASE.PAYMENT_DATE, PURCHASE.VAT_TRAN_NO,PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,PURCHASE_PAYMENT.ACCOUNT_ID_CONTRA";

                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                LoadDataByCommand(cmd);
            }
            else
            {
                string str;
                // The system variable is unboxed with a bool cast, so it must exist and hold a
                // boolean. True selects line-level data from LEDGER_PAYMENT; false selects
                // document-level sums from LEDGER.
                if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
                {
                    // Line-level rows: each purchase_payment row is matched to the LEDGER_PAYMENT
                    // line whose PR_KEY_DETAIL equals its FR_KEY. There is no GROUP BY, so amount,
                    // description and job id come straight from that line. A payment row whose
                    // line falls outside the current-year TRAN_DATE range is not returned by this
                    // query.
                    str = "select " + TableNameOrig + ".*, LEDGER_PAYMENT.TRAN_ID AS PURCHASE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "LEDGER_PAYMENT.TRAN_DATE AS PURCHASE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "LEDGER_PAYMENT.CURRENCY_ID AS PURCHASE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, LEDGER_PAYMENT.DESCRIPTION AS PURCHASE_DESCRIPTION, LEDGER_PAYMENT.JOB_ID AS PURCHASE_JOB_ID, " +
                          "LEDGER_PAYMENT.AMOUNT AS PURCHASE_AMOUNT, LEDGER_PAYMENT.AMOUNT_ORIG AS PURCHASE_AMOUNT_ORIG,LEDGER_PAYMENT.AMOUNT_EXTRA AS PURCHASE_AMOUNT_EXTRA, " +
                          "LEDGER_PAYMENT.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT,LEDGER_PAYMENT.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT_ORIG  from PURCHASE_PAYMENT, LEDGER_PAYMENT" +
                          " WHERE  PURCHASE_PAYMENT.FR_KEY=LEDGER_PAYMENT.PR_KEY_DETAIL " +
                          " AND LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND PURCHASE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT") +
                          " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'CRD' " +
                          " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                    // Loads the current-year lines through the base loader, replacing what the
                    // table held before.
                    LoadDataByCommand(cmd);

                    // Picks up payment rows that point at opening balances instead of current-year
                    // lines. It uses the same shape as the previous query but reads
                    // PAYMENT_BALANCE_VIEW. For a year starting on day S, only balances dated
                    // after S minus one year and up to and including S qualify.
                    str = "select " + TableNameOrig + ".*, PAYMENT_BALANCE_VIEW.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, PAYMENT_BALANCE_VIEW.DESCRIPTION AS PURCHASE_DESCRIPTION, PAYMENT_BALANCE_VIEW.JOB_ID AS PURCHASE_JOB_ID, " +
                          "PAYMENT_BALANCE_VIEW.AMOUNT AS PURCHASE_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG AS PURCHASE_AMOUNT_ORIG,PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA AS PURCHASE_AMOUNT_EXTRA, " +
                          "PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT,PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0 AS REMAIN_AMOUNT_ORIG  from PURCHASE_PAYMENT, PAYMENT_BALANCE_VIEW" +
                          " WHERE  PURCHASE_PAYMENT.FR_KEY=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                          " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND PURCHASE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT") +
                          " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'CRD' " +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear);

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                    // Adds the balance rows into the same DataSet table, so both result sets share
                    // one DataTable before the remain amounts are worked out.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                    // Runs over every row from both queries. REMAIN_AMOUNT = PURCHASE_AMOUNT +
                    // ADJUSTED_AMOUNT - PAYMENT_AMOUNT, for example 1000 + 20 - 300 = 720.
                    // REMAIN_AMOUNT_ORIG = PURCHASE_AMOUNT_ORIG - PAYMENT_AMOUNT_EQUIVALENT, for
                    // example 50 - 15 = 35. The direct decimal casts require all five columns to
                    // hold non-null decimals; DBNull throws InvalidCastException. This happens
                    // before the main-currency copy further down, so REMAIN_AMOUNT_ORIG is based
                    // on the queried original amount.
                    foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                    {
                        dr["REMAIN_AMOUNT"] = (decimal)dr["PURCHASE_AMOUNT"] + (decimal)dr["ADJUSTED_AMOUNT"] - (decimal)dr["PAYMENT_AMOUNT"];
                        dr["REMAIN_AMOUNT_ORIG"] = (decimal)dr["PURCHASE_AMOUNT_ORIG"]  - (decimal)dr["PAYMENT_AMOUNT_EQUIVALENT"];

                    }

                    // Accepts the computed remain values so the rows read as unchanged after
                    // loading.
                    DataSet.Tables[TableName].AcceptChanges();
                }
                else
                {
                    // Document-level rows for ordinary purchases. Ledger credits for the
                    // purchase's detail lines are summed per payment row, giving the whole
                    // document's amount on Account_ID in the current year. The long GROUP BY lists
                    // every non-aggregated column in the select list, so any column added to the
                    // select must be added there too. REMAIN_AMOUNT and REMAIN_AMOUNT_ORIG stay at
                    // the zero sums the query returns in this branch.
                    str = "select " + TableNameOrig + ".*, PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PURCHASE.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID," +
                          "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA, " +
                          "SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG  from PURCHASE " +
                          ", PURCHASE_DETAIL, PURCHASE_PAYMENT, LEDGER" +
                          " WHERE PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY" +
                          " AND PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY " +
                          " AND PURCHASE.TRAN_ID=LEDGER.TRAN_ID" +
                          " AND PURCHASE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                          " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND PURCHASE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT") +
                          " AND LEDGER.DEBIT_CREDIT = 'CRD' " +
                          " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                          " group by PURCHASE_PAYMENT.PR_KEY,PURCHASE_PAYMENT.FR_KEY,PURCHASE_PAYMENT.PR_KEY_PAYMENT, PURCHASE_PAYMENT.TRAN_ID," +
                          "PURCHASE_PAYMENT.EXCHANGE_RATE,PURCHASE_PAYMENT.PAYMENT_AMOUNT,PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,PURCHASE_PAYMENT.IS_BALANCE," +
                          "PURCHASE.TRAN_ID,PURCHASE.TRAN_NO,PURCHASE.EXCHANGE_RATE,PURCHASE.EXCHANGE_RATE_EXTRA," +
                          " PURCHASE.TRAN_DATE,PURCHASE.PAYMENT_DATE, PURCHASE.VAT_TRAN_NO,PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,PURCHASE_PAYMENT.ACCOUNT_ID_CONTRA";

                    DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                    LoadDataByCommand(cmd);

                    // Same shape as the purchase query, but over POS_PURCHASE and its details.
                    // POS_PURCHASE supplies no extra exchange rate, so
                    // PURCHASE_EXCHANGE_RATE_EXTRA is the constant 1 and is absent from the GROUP
                    // BY.
                    str = "select " + TableNameOrig + ".*, POS_PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, POS_PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "POS_PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,POS_PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,POS_PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "POS_PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, POS_PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, 1 AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                          "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA, " +
                          "SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG  from POS_PURCHASE " +
                          ", POS_PURCHASE_DETAIL, PURCHASE_PAYMENT, LEDGER" +
                          " WHERE POS_PURCHASE.PR_KEY=POS_PURCHASE_DETAIL.FR_KEY" +
                          " AND POS_PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY " +
                          " AND POS_PURCHASE.TRAN_ID=LEDGER.TRAN_ID" +
                          " AND POS_PURCHASE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                          " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND PURCHASE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT") +
                          " AND LEDGER.DEBIT_CREDIT = 'CRD' " +
                          " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                          " group by PURCHASE_PAYMENT.PR_KEY,PURCHASE_PAYMENT.FR_KEY,PURCHASE_PAYMENT.PR_KEY_PAYMENT, PURCHASE_PAYMENT.TRAN_ID," +
                          "PURCHASE_PAYMENT.EXCHANGE_RATE,PURCHASE_PAYMENT.PAYMENT_AMOUNT,PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,PURCHASE_PAYMENT.IS_BALANCE," +
                          "POS_PURCHASE.TRAN_ID,POS_PURCHASE.TRAN_NO,POS_PURCHASE.EXCHANGE_RATE," +
                          " POS_PURCHASE.TRAN_DATE,POS_PURCHASE.PAYMENT_DATE, POS_PURCHASE.VAT_TRAN_NO,POS_PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,PURCHASE_PAYMENT.ACCOUNT_ID_CONTRA";

                    // The earlier command object is simply replaced. Each query gets a fresh
                    // command carrying the same three parameters.
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                    // Payment rows whose FR_KEY points at a PAYMENT_BALANCE_VIEW document rather
                    // than a current-year purchase. Balance amounts are summed per payment row
                    // within the one-year window ending at the year start. The extra rate is again
                    // the constant 1.
                    str = "select " + TableNameOrig + ".*, PAYMENT_BALANCE_VIEW.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, 1 AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                          "SUM(PAYMENT_BALANCE_VIEW.AMOUNT) AS PURCHASE_AMOUNT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA, " +
                          "SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG  from PAYMENT_BALANCE_VIEW " +
                          ", PURCHASE_PAYMENT" +
                          " WHERE PAYMENT_BALANCE_VIEW.PR_KEY=PURCHASE_PAYMENT.FR_KEY " +
                          " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND PURCHASE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT") +
                          " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'CRD' " +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " group by PURCHASE_PAYMENT.PR_KEY,PURCHASE_PAYMENT.FR_KEY,PURCHASE_PAYMENT.PR_KEY_PAYMENT, PURCHASE_PAYMENT.TRAN_ID," +
                          "PURCHASE_PAYMENT.EXCHANGE_RATE,PURCHASE_PAYMENT.PAYMENT_AMOUNT,PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,PURCHASE_PAYMENT.IS_BALANCE," +
                          "PAYMENT_BALANCE_VIEW.TRAN_ID,PAYMENT_BALANCE_VIEW.TRAN_NO,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE," +
                          " PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE, PAYMENT_BALANCE_VIEW.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,PURCHASE_PAYMENT.ACCOUNT_ID_CONTRA";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);

                    // Voucher-based credits. Here FR_KEY is matched to VOUCHER_DETAIL.PR_KEY, a
                    // voucher line, not to the voucher header as with purchases. The currency and
                    // rates also come from that line. PURCHASE_VAT_TRAN_NO is an empty string
                    // because vouchers carry none.
                    str = "select " + TableNameOrig + ".*, VOUCHER.TRAN_ID AS PURCHASE_TRAN_ID, VOUCHER.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "VOUCHER.TRAN_DATE AS PURCHASE_TRAN_DATE,VOUCHER.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,'' AS PURCHASE_VAT_TRAN_NO, " +
                          "VOUCHER_DETAIL.CURRENCY_ID AS PURCHASE_CURRENCY_ID,VOUCHER_DETAIL.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID," +
                          "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA, " +
                          "SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT,SUM(LEDGER.AMOUNT_EXTRA * 0) AS REMAIN_AMOUNT_ORIG  from VOUCHER " +
                          ", VOUCHER_DETAIL, PURCHASE_PAYMENT, LEDGER" +
                          " WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY" +
                          " AND VOUCHER_DETAIL.PR_KEY=PURCHASE_PAYMENT.FR_KEY " +
                          " AND VOUCHER.TRAN_ID=LEDGER.TRAN_ID" +
                          " AND VOUCHER_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                          " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " AND PURCHASE_PAYMENT.tran_id=" + GARRERIAMain.BuildParameterName("TRAN_ID") + " and pr_key_payment = " + GARRERIAMain.BuildParameterName("PR_KEY_PAYMENT") +
                          " AND LEDGER.DEBIT_CREDIT = 'CRD' " +
                          " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                          " group by PURCHASE_PAYMENT.PR_KEY,PURCHASE_PAYMENT.FR_KEY,PURCHASE_PAYMENT.PR_KEY_PAYMENT, PURCHASE_PAYMENT.TRAN_ID," +
                          "PURCHASE_PAYMENT.EXCHANGE_RATE,PURCHASE_PAYMENT.PAYMENT_AMOUNT,PURCHASE_PAYMENT.PAYMENT_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT,PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA,PURCHASE_PAYMENT.IS_BALANCE," +
                          "VOUCHER.TRAN_ID,VOUCHER.TRAN_NO,VOUCHER_DETAIL.EXCHANGE_RATE,VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA," +
                          " VOUCHER.TRAN_DATE,VOUCHER.PAYMENT_DATE,VOUCHER_DETAIL.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,PURCHASE_PAYMENT.ACCOUNT_ID_CONTRA";

                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                    GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, Account_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, mTran_Id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_PAYMENT", DbType.Guid, mTran_Pr_Key);

                    // Fourth result set added to the same table. A payment row matches at most one
                    // source per FR_KEY only as far as the keys are distinct across PURCHASE,
                    // POS_PURCHASE, the view and VOUCHER_DETAIL.
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);



                }
            }

            // Re-adds TT after every path, including the empty-id branch, so callers always find
            // the column regardless of which queries ran.
            var dc = new DataColumn("TT", System.Type.GetType("System.Int16"));
            dc.DefaultValue = 1;
            DataTable.Columns.Add(dc);

            // Same main-currency copy as in LoadEmptyData. In the line-level branch it runs after
            // the remain amounts were computed, so moving it earlier would change
            // REMAIN_AMOUNT_ORIG for main-currency rows.
            foreach (DataRow dr in DataTable.Rows)
            {                    
                if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                {
                    dr["purchase_amount_orig"] = dr["PURCHASE_AMOUNT"];
                }
            }
            // Accepts the TT defaults and amount copies so that only later user edits count as
            // changes.
            DataTable.AcceptChanges();
        }

        /// <summary>
        /// Entry point for proposing open items to pay for one account and detail id. The same
        /// PR_PAYMENT_DETAIL switch as LoadData picks line-level or document-level collection, so
        /// loaded and proposed rows have the same granularity. itemclass1id is only forwarded to
        /// the line-level variant; the sum variant takes no item class filter. Rows are appended to
        /// the existing DataTable, not replacing it.
        /// </summary>
        public void GetUnpaidPurchase(string account_id, string pr_detail_id,
                                      string itemclass1id,
                                      string paymentcurrencyid, decimal paymentexchangerate, DateTime todate)
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PR_PAYMENT_DETAIL"))
            {
                GetUnpaidPurchaseDetail(account_id, pr_detail_id, itemclass1id, paymentcurrencyid, paymentexchangerate, todate);
            }
            else
            {
                GetUnpaidPurchaseSum(account_id, pr_detail_id, paymentcurrencyid, paymentexchangerate, todate);
            }
        }
        /// <summary>
        /// Document-level collection. Up to eleven queries feed one temporary table: positive rows
        /// hold open credits and negative rows hold payments already recorded against the same
        /// document. GroupTable then nets them per document, and positive balances are copied into
        /// DataTable with a rate suggested for the payment currency.
        /// </summary>
        private void GetUnpaidPurchaseSum(string account_id,string pr_detail_id,
                                      string paymentcurrencyid,decimal paymentexchangerate,DateTime todate)
        {
            // The transaction id read from TRAN_ID_CLTG is bound in the queries that build
            // LEDGER1, where ledger entries with that TRAN_ID are left out. GetSystemVar must
            // return a non-null value here or ToString throws.
            var OPEN_VOUCHER_TRAN_ID = GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_CLTG").ToString();

            // The organization filter uses a bare ORGANIZATION_ID. Each query below qualifies it
            // with its own table through Replace, because several joined tables have that column.
            string orgfilter = GetOrganizationFilter();

            // A fixed true condition kept in the same place an item filter would go. Its Replace
            // calls change nothing, since "1=1" contains no ITEM_ID.
            string filter = "1=1";

            // Both the account and the detail id are required. If either is empty, nothing is
            // queried and DataTable is left exactly as it was.
            if (account_id != string.Empty && pr_detail_id != string.Empty)
            {
                // Credits: the current-year 'CRD' ledger entries on the account for each purchase
                // whose PR_DETAIL_ID matches, summed per purchase and item. All payment-side
                // columns are computed as zero so that these rows carry only the purchase amounts.
                // IS_BALANCE comes from IS_PRODUCT_COST * 0, which gives a zero of that column's
                // type.
                var str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PURCHASE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PURCHASE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, LEDGER.IS_PRODUCT_COST * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PURCHASE_DETAIL.ITEM_ID AS PURCHASE_ITEM_ID,PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PURCHASE.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA " +
                              "from PURCHASE" +
                              ", PURCHASE_DETAIL, LEDGER" +
                              " WHERE PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY" +
                              "" +
                              " AND PURCHASE.TRAN_ID=LEDGER.TRAN_ID" +
                              " AND PURCHASE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                              " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PURCHASE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "PURCHASE.ORGANIZATION_ID") +
                              " AND LEDGER.DEBIT_CREDIT = 'CRD' " +
                              " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_DETAIL.ITEM_ID") +
                              " group by PURCHASE.PR_KEY,PURCHASE.TRAN_ID,PURCHASE.TRAN_NO, " +
                              " PURCHASE.TRAN_DATE,PURCHASE.PAYMENT_DATE, PURCHASE.VAT_TRAN_NO,PURCHASE.CURRENCY_ID,PURCHASE_DETAIL.ITEM_ID,PURCHASE.EXCHANGE_RATE,PURCHASE.EXCHANGE_RATE_EXTRA,LEDGER.IS_PRODUCT_COST";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                // The temporary DataSet is separate from the object's DataSet, so the intermediate
                // rows never touch the bound table until the filtered copy at the end.
                DataSet tempds = new DataSet();

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                    // Payments already made on current-year purchases, found through the debit
                    // ('DEB') entries of LEDGER1, which is LEDGER without the TRAN_ID_CLTG
                    // transaction. Each contributes a negative amount: PAYMENT_AMOUNT * (-1) +
                    // ADJUSTED_AMOUNT. A purchase of 1000 with a payment of 300 and an adjustment
                    // of 20 gives rows of 1000 and -280, which later net to 720. The original
                    // amount uses -PAYMENT_AMOUNT_EQUIVALENT.
                    str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PURCHASE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PURCHASE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PURCHASE.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA " +
                              "from PURCHASE" +
                              ", PURCHASE_PAYMENT,(SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER " +
                              " WHERE TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID_CLTG") + " GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1" +
                              " WHERE PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY" +
                              "" +
                              " AND PURCHASE_PAYMENT.PR_KEY_PAYMENT=LEDGER1.PR_KEY_DETAIL " +
                              " AND LEDGER1.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PURCHASE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND LEDGER1.DEBIT_CREDIT='DEB' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "PURCHASE.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_PAYMENT.PURCHASE_ITEM_ID") +
                              " AND PURCHASE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND PURCHASE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " group by PURCHASE.PR_KEY,PURCHASE.TRAN_ID,PURCHASE.TRAN_NO, " +
                              " PURCHASE.TRAN_DATE,PURCHASE.PAYMENT_DATE, PURCHASE.VAT_TRAN_NO,PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PURCHASE.EXCHANGE_RATE,PURCHASE.EXCHANGE_RATE_EXTRA,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                // This query and the two others that build LEDGER1 are the only ones binding
                // TRAN_ID_CLTG. Their parameter lists differ from the rest for that reason.
                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID_CLTG", DbType.String, OPEN_VOUCHER_TRAN_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Payments on current-year purchases where the paying entry is a debit in
                // PAYMENT_BALANCE_VIEW, dated within the one-year window ending at the year start.
                // The purchase itself must still fall in the current year.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PURCHASE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PURCHASE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PURCHASE.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA " +
                              "from PURCHASE" +
                              ", PURCHASE_PAYMENT,PAYMENT_BALANCE_VIEW" +
                              " WHERE PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY" +
                              "" +
                              " AND PURCHASE_PAYMENT.PR_KEY_PAYMENT=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                              " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PURCHASE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='DEB' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "PURCHASE.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_PAYMENT.PURCHASE_ITEM_ID") +
                              " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                              " AND PURCHASE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND PURCHASE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " group by PURCHASE.PR_KEY,PURCHASE.TRAN_ID,PURCHASE.TRAN_NO, " +
                              " PURCHASE.TRAN_DATE,PURCHASE.PAYMENT_DATE, PURCHASE.VAT_TRAN_NO,PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PURCHASE.EXCHANGE_RATE,PURCHASE.EXCHANGE_RATE_EXTRA,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Open credits carried in PAYMENT_BALANCE_VIEW for this account and detail id,
                // summed per view document. IS_BALANCE is cast to SMALLINT here, so this result
                // set's column type lines up with the other queries loading into the same table.
                // These rows have no current-year TRAN_DATE limit, only the balance window.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, CAST(0 AS SMALLINT) AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PAYMENT_BALANCE_VIEW.ITEM_ID AS PURCHASE_ITEM_ID,PAYMENT_BALANCE_VIEW.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                          "SUM(PAYMENT_BALANCE_VIEW.AMOUNT) AS PURCHASE_AMOUNT, SUM(PAYMENT_BALANCE_VIEW.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA from PAYMENT_BALANCE_VIEW" +
                              " WHERE  PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") +
                              " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'CRD' " +
                              " AND BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                              " AND " + filter.Replace("ITEM_ID", "PAYMENT_BALANCE_VIEW.ITEM_ID") +
                              " group by PAYMENT_BALANCE_VIEW.PR_KEY,PAYMENT_BALANCE_VIEW.TRAN_ID,PAYMENT_BALANCE_VIEW.TRAN_NO, " +
                              " PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE, PAYMENT_BALANCE_VIEW.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW.CURRENCY_ID,PAYMENT_BALANCE_VIEW.ITEM_ID,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Payments recorded through LEDGER1 debits against balance-view documents:
                // PURCHASE_PAYMENT.FR_KEY points at the view's PR_KEY. The netting is the same as
                // for ordinary purchases, with negative amounts plus adjustments.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PAYMENT_BALANCE_VIEW.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "PAYMENT_BALANCE_VIEW.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "PAYMENT_BALANCE_VIEW.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA from PAYMENT_BALANCE_VIEW" +
                              ", PURCHASE_PAYMENT,(SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER " +
                              " WHERE TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID_CLTG") + " GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1" +
                              " WHERE PAYMENT_BALANCE_VIEW.PR_KEY=PURCHASE_PAYMENT.FR_KEY" +
                              "" +
                              " AND PURCHASE_PAYMENT.PR_KEY_PAYMENT=LEDGER1.PR_KEY_DETAIL " +
                              " AND LEDGER1.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND LEDGER1.DEBIT_CREDIT='DEB' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_PAYMENT.PURCHASE_ITEM_ID") +
                              " AND BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                              " group by PAYMENT_BALANCE_VIEW.PR_KEY,PAYMENT_BALANCE_VIEW.TRAN_ID,PAYMENT_BALANCE_VIEW.TRAN_NO, " +
                              " PAYMENT_BALANCE_VIEW.TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE, PAYMENT_BALANCE_VIEW.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE,PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID_CLTG", DbType.String, OPEN_VOUCHER_TRAN_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                    // The view is used twice. The alias PAYMENT_BALANCE_VIEW_DEBIT is the credited
                    // document side ('CRD'), and the unaliased view is the paying side ('DEB').
                    // Both must fall inside the same balance window, so this covers balance
                    // documents paid by entries that are themselves balances.
                    str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW_DEBIT.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PAYMENT_BALANCE_VIEW_DEBIT.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW_DEBIT.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "PAYMENT_BALANCE_VIEW_DEBIT.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW_DEBIT.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW_DEBIT.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "PAYMENT_BALANCE_VIEW_DEBIT.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA from PAYMENT_BALANCE_VIEW PAYMENT_BALANCE_VIEW_DEBIT" +
                              ", PURCHASE_PAYMENT,PAYMENT_BALANCE_VIEW" +
                              " WHERE PAYMENT_BALANCE_VIEW_DEBIT.PR_KEY=PURCHASE_PAYMENT.FR_KEY" +
                              "" +
                              " AND PURCHASE_PAYMENT.PR_KEY_PAYMENT=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                              " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW_DEBIT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='DEB' AND PAYMENT_BALANCE_VIEW_DEBIT.DEBIT_CREDIT='CRD' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW_DEBIT.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_PAYMENT.PURCHASE_ITEM_ID") +
                              " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                              " AND PAYMENT_BALANCE_VIEW_DEBIT.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND PAYMENT_BALANCE_VIEW_DEBIT.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                              " group by PAYMENT_BALANCE_VIEW_DEBIT.PR_KEY,PAYMENT_BALANCE_VIEW_DEBIT.TRAN_ID,PAYMENT_BALANCE_VIEW_DEBIT.TRAN_NO, " +
                              " PAYMENT_BALANCE_VIEW_DEBIT.TRAN_DATE,PAYMENT_BALANCE_VIEW_DEBIT.PAYMENT_DATE, PAYMENT_BALANCE_VIEW_DEBIT.VAT_TRAN_NO,PAYMENT_BALANCE_VIEW_DEBIT.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID, PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE,PAYMENT_BALANCE_VIEW_DEBIT.EXCHANGE_RATE_EXTRA,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // POS purchase credits, built like the first purchase query. The extra exchange
                // rate is fixed at 1 and POS_PURCHASE_DETAIL supplies the item id.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, POS_PURCHASE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, POS_PURCHASE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, LEDGER.IS_PRODUCT_COST * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, POS_PURCHASE_DETAIL.ITEM_ID AS PURCHASE_ITEM_ID,POS_PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, POS_PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "POS_PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,POS_PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,POS_PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "POS_PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, POS_PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, 1 AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA " +
                              "from POS_PURCHASE" +
                              ", POS_PURCHASE_DETAIL, LEDGER" +
                              " WHERE POS_PURCHASE.PR_KEY=POS_PURCHASE_DETAIL.FR_KEY" +
                              "" +
                              " AND POS_PURCHASE.TRAN_ID=LEDGER.TRAN_ID" +
                              " AND POS_PURCHASE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                              " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and POS_PURCHASE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND LEDGER.DEBIT_CREDIT = 'CRD' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") +
                              " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " AND " + filter.Replace("ITEM_ID", "POS_PURCHASE_DETAIL.ITEM_ID") +
                              " group by POS_PURCHASE.PR_KEY,POS_PURCHASE.TRAN_ID,POS_PURCHASE.TRAN_NO,POS_PURCHASE.EXCHANGE_RATE, " +
                              " POS_PURCHASE.TRAN_DATE,POS_PURCHASE.PAYMENT_DATE, POS_PURCHASE.VAT_TRAN_NO,POS_PURCHASE.CURRENCY_ID,POS_PURCHASE_DETAIL.ITEM_ID,LEDGER.IS_PRODUCT_COST";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Payments on current-year POS purchases found through LEDGER1 debits, netted the
                // same way as for ordinary purchases.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, POS_PURCHASE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, POS_PURCHASE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, POS_PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, POS_PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "POS_PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,POS_PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,POS_PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "POS_PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, POS_PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, 1 AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA from POS_PURCHASE" +
                              ", PURCHASE_PAYMENT,(SELECT PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG FROM LEDGER " +
                              " WHERE TRAN_ID <> " + GARRERIAMain.BuildParameterName("TRAN_ID_CLTG") + " GROUP BY PR_KEY,PR_KEY_DETAIL,DEBIT_CREDIT,IS_BOOKED,ORGANIZATION_ID,TRAN_ID,TRAN_NO,TRAN_DATE,DESCRIPTION,ACCOUNT_ID,PR_DETAIL_ID,CURRENCY_ID) LEDGER1" +
                              " WHERE POS_PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY" +
                              "" +
                              " AND PURCHASE_PAYMENT.PR_KEY_PAYMENT=LEDGER1.PR_KEY_DETAIL " +
                              " AND LEDGER1.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and POS_PURCHASE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND LEDGER1.DEBIT_CREDIT='DEB' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_PAYMENT.PURCHASE_ITEM_ID") +
                              " AND POS_PURCHASE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND POS_PURCHASE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " group by POS_PURCHASE.PR_KEY,POS_PURCHASE.TRAN_ID,POS_PURCHASE.TRAN_NO, " +
                              " POS_PURCHASE.TRAN_DATE,POS_PURCHASE.PAYMENT_DATE, POS_PURCHASE.VAT_TRAN_NO,POS_PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID, POS_PURCHASE.EXCHANGE_RATE,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID_CLTG", DbType.String, OPEN_VOUCHER_TRAN_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Payments on current-year POS purchases whose paying entry is a debit in
                // PAYMENT_BALANCE_VIEW inside the balance window.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, POS_PURCHASE.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, POS_PURCHASE.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, POS_PURCHASE.TRAN_ID AS PURCHASE_TRAN_ID, POS_PURCHASE.TRAN_NO AS PURCHASE_TRAN_NO," +
                              "POS_PURCHASE.TRAN_DATE AS PURCHASE_TRAN_DATE,POS_PURCHASE.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,POS_PURCHASE.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "POS_PURCHASE.CURRENCY_ID AS PURCHASE_CURRENCY_ID, POS_PURCHASE.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, 1 AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA from POS_PURCHASE" +
                              ", PURCHASE_PAYMENT,PAYMENT_BALANCE_VIEW" +
                              " WHERE POS_PURCHASE.PR_KEY=PURCHASE_PAYMENT.FR_KEY" +
                              "" +
                              " AND PURCHASE_PAYMENT.PR_KEY_PAYMENT=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                              " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and POS_PURCHASE.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT='DEB' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "PURCHASE_PAYMENT.PURCHASE_ITEM_ID") +
                              " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                              " AND POS_PURCHASE.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND POS_PURCHASE.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " group by POS_PURCHASE.PR_KEY,POS_PURCHASE.TRAN_ID,POS_PURCHASE.TRAN_NO, " +
                              " POS_PURCHASE.TRAN_DATE, POS_PURCHASE.PAYMENT_DATE,POS_PURCHASE.VAT_TRAN_NO,POS_PURCHASE.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID, POS_PURCHASE.EXCHANGE_RATE,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Voucher credits on the account. The detail id is checked on LEDGER.PR_DETAIL_ID
                // rather than on a header column. Each voucher line becomes its own FR_KEY.
                // IS_BALANCE is the constant 1, and the item and VAT number are empty strings.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, VOUCHER_DETAIL.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, VOUCHER_DETAIL.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(LEDGER.AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(LEDGER.AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, 1 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA,  '' AS PURCHASE_ITEM_ID, VOUCHER.TRAN_ID AS PURCHASE_TRAN_ID, VOUCHER.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "VOUCHER.TRAN_DATE AS PURCHASE_TRAN_DATE,VOUCHER.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,'' AS PURCHASE_VAT_TRAN_NO, VOUCHER_DETAIL.CURRENCY_ID AS PURCHASE_CURRENCY_ID,"+
                              " VOUCHER_DETAIL.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(LEDGER.AMOUNT) AS PURCHASE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS PURCHASE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA " +
                              "from VOUCHER" +
                              ", VOUCHER_DETAIL, LEDGER" +
                              " WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY" +
                              "" +
                              " AND VOUCHER.TRAN_ID=LEDGER.TRAN_ID" +
                              " AND VOUCHER_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
                              " AND LEDGER.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND LEDGER.DEBIT_CREDIT = 'CRD' " +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "VOUCHER.ORGANIZATION_ID") +
                              " AND LEDGER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND LEDGER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " AND " + filter.Replace("ITEM_ID", "LEDGER.ITEM_ID") +
                              " group by VOUCHER_DETAIL.PR_KEY,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO, " +
                              " VOUCHER.TRAN_DATE,VOUCHER.PAYMENT_DATE, VOUCHER_DETAIL.CURRENCY_ID,VOUCHER_DETAIL.EXCHANGE_RATE,VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");

                // Payments already linked to voucher lines. They are matched on the voucher line's
                // credit-side account and detail id instead of through a ledger join, and limited
                // to vouchers dated in the current year.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, VOUCHER_DETAIL.PR_KEY AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, VOUCHER_DETAIL.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_ORIG, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EXTRA, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS PAYMENT_AMOUNT_EQUIVALENT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * 0) AS ADJUSTED_AMOUNT_EXTRA, PURCHASE_PAYMENT.IS_BALANCE,'' AS ACCOUNT_ID_CONTRA, PURCHASE_PAYMENT.PURCHASE_ITEM_ID, VOUCHER.TRAN_ID AS PURCHASE_TRAN_ID, VOUCHER.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "VOUCHER.TRAN_DATE AS PURCHASE_TRAN_DATE,VOUCHER.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,'' AS PURCHASE_VAT_TRAN_NO, " +
                              "VOUCHER_DETAIL.CURRENCY_ID AS PURCHASE_CURRENCY_ID,VOUCHER_DETAIL.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, '' AS PURCHASE_DESCRIPTION, '' AS PURCHASE_JOB_ID, " +
                              "SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT) AS PURCHASE_AMOUNT, SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1)) AS PURCHASE_AMOUNT_ORIG,SUM(PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS PURCHASE_AMOUNT_EXTRA from VOUCHER" +
                              " INNER JOIN VOUCHER_DETAIL ON VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY" +
                              " INNER JOIN PURCHASE_PAYMENT ON VOUCHER_DETAIL.PR_KEY=PURCHASE_PAYMENT.FR_KEY " +
                              "" +
                              " where VOUCHER_DETAIL.ACCOUNT_ID_CREDIT=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID_CREDIT") + " and VOUCHER_DETAIL.PR_DETAIL_ID_CREDIT=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID_CREDIT") +
                              " AND " + orgfilter.Replace("ORGANIZATION_ID", "VOUCHER.ORGANIZATION_ID") +
                              " AND " + filter.Replace("ITEM_ID", "VOUCHER_DETAIL.ITEM_ID_CREDIT") +
                              " AND VOUCHER.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND VOUCHER.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              " group by VOUCHER_DETAIL.PR_KEY,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO, " +
                              " VOUCHER.TRAN_DATE,VOUCHER.PAYMENT_DATE, VOUCHER_DETAIL.CURRENCY_ID,PURCHASE_PAYMENT.PURCHASE_ITEM_ID,VOUCHER_DETAIL.EXCHANGE_RATE,VOUCHER_DETAIL.EXCHANGE_RATE_EXTRA,PURCHASE_PAYMENT.IS_BALANCE";
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                // The parameter names differ from the other queries because the SQL refers to
                // ACCOUNT_ID_CREDIT and PR_DETAIL_ID_CREDIT. They are still bound to the same
                // account_id and pr_detail_id values.
                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID_CREDIT", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID_CREDIT", DbType.String, pr_detail_id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidpurchase");





                // When detail ids are not tracked by item, the item id is blanked on every row, so
                // item no longer distinguishes rows in the grouping keys. The credit rows and
                // payment rows of one document then fall into the same group even when they named
                // different items.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"))
                {
                    foreach (DataRow tempdr in tempds.Tables["tmpunpaidpurchase"].Rows)
                    {
                        tempdr["PURCHASE_ITEM_ID"] = string.Empty;
                    }
                }


                // The key list covers every identifying and zero-valued column, and only the three
                // purchase amounts are the value columns. The negative payment rows therefore meet
                // their document's credit rows only where all key values agree, such as the same
                // FR_KEY, currency, rates and IS_BALANCE.
                Functions.GroupTable(tempds, "tmpunpaidpurchase", "tmpunpaidpurchase", "PR_KEY,FR_KEY,PR_KEY_PAYMENT,TRAN_ID,EXCHANGE_RATE,PAYMENT_AMOUNT,PAYMENT_AMOUNT_ORIG,PAYMENT_AMOUNT_EXTRA,PAYMENT_AMOUNT_EQUIVALENT,ADJUSTED_AMOUNT, ADJUSTED_AMOUNT_EXTRA,IS_BALANCE,ACCOUNT_ID_CONTRA,PURCHASE_TRAN_ID,PURCHASE_TRAN_NO,PURCHASE_TRAN_DATE,PURCHASE_PAYMENT_DATE,PURCHASE_VAT_TRAN_NO,PURCHASE_CURRENCY_ID,PURCHASE_EXCHANGE_RATE,PURCHASE_EXCHANGE_RATE_EXTRA,PURCHASE_DESCRIPTION,PURCHASE_JOB_ID,PURCHASE_ITEM_ID", "PURCHASE_AMOUNT,PURCHASE_AMOUNT_ORIG,PURCHASE_AMOUNT_EXTRA");

                // The temporary table gains the same TT column as DataTable, so the column sets
                // match when rows are copied across.
                var dc = new DataColumn("TT", System.Type.GetType("System.Int16"));
                dc.DefaultValue = 1;

                DataTable dt = tempds.Tables["tmpunpaidpurchase"];

                dt.Columns.Add(dc);

                // Each netted row gets the main-currency amount copy and a suggested exchange_rate
                // before it is filtered.
                foreach (DataRow dr in dt.Rows)
                {
                    // This runs before the keep test further down, so for main-currency documents
                    // that test effectively looks at PURCHASE_AMOUNT.
                    if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                    {
                        dr["purchase_amount_orig"] = dr["PURCHASE_AMOUNT"];
                    }

                    // Rate choice: if the document and payment currencies match, the rate is 1. If
                    // the document is in the main currency, the caller's paymentexchangerate is
                    // used, so a rate of 25 gives exchange_rate 25. Otherwise the conversion rate
                    // between the two currencies on todate is looked up.
                    if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == paymentcurrencyid)
                    {
                        dr["exchange_rate"] = 1;
                    }
                    else
                    {
                        if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                        {
                            dr["exchange_rate"] = paymentexchangerate;
                        }
                        else
                        {
                            // A zero result means no usable rate was found. exchange_rate then
                            // keeps the zero produced by EXCHANGE_RATE * 0 in the queries.
                            decimal rate=GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRateConversion(GARRERIAMain, dr["PURCHASE_CURRENCY_ID"].ToString(), paymentcurrencyid, todate);
                            if (rate != decimal.Zero)
                            {
                                dr["exchange_rate"] = rate;
                            }
                        }
                    }

                    // Only documents with a positive original amount after netting are kept. With
                    // 1000 credited and 1000 paid the row is 0 and is dropped. An overpaid
                    // document at -50 is dropped too. One at 720 is copied into DataTable.
                    if (((decimal)dr["purchase_amount_orig"]) > decimal.Zero)
                    {
                        DataRow newdr =DataTable.NewRow();
                        // ItemArray assignment is positional. The temporary table's column order
                        // must line up with DataTable's, since column names are not matched.
                        newdr.ItemArray = (object[])dr.ItemArray.Clone();

                        DataTable.Rows.Add(newdr);

                        // A fresh candidate is still fully open, so the remain amounts start equal
                        // to the netted purchase amounts. The new row stays in the Added state, so
                        // EndEdit can give it a key.
                        newdr["REMAIN_AMOUNT"] = newdr["PURCHASE_AMOUNT"];
                        newdr["REMAIN_AMOUNT_ORIG"] = newdr["PURCHASE_AMOUNT_ORIG"];
                    }

                    
                }
                // Discards the intermediate rows once the candidates have been copied out.
                Functions.ClearDataSet(tempds);
            }
        }


        /// <summary>
        /// lay du lieu tu bang ledger_payment
        /// </summary>
        private void GetUnpaidPurchaseDetail(string account_id, string pr_detail_id,
                                      string itemclass1id,
                                      string paymentcurrencyid, decimal paymentexchangerate, DateTime todate)
        {
            // Line-level collection from LEDGER_PAYMENT, in four queries: open credit lines,
            // payments against them, opening-balance lines, and payments against those. The
            // results are netted per line in the same way as the document-level variant. It
            // differs in the optional item class filter and in keeping rows whose netted amount is
            // not zero instead of only positive ones.
            string orgfilter = GetOrganizationFilter();

            // The filter string starts with " AND" and is appended directly after the date
            // conditions. A replacement must keep that leading " AND" or the SQL becomes invalid.
            string filter = " AND 1=1";

            if (itemclass1id != string.Empty)
            {
                // Replace finds no "ITEM_ID" in either form of this filter, so ITEM_CLASS1_ID
                // stays unqualified in every query it is appended to. Every query that uses it
                // also LEFT JOINs DM_ITEM on the item id.
                filter = " AND ITEM_CLASS1_ID=" + GARRERIAMain.BuildParameterName("ITEM_CLASS1_ID");
            }

            // As in the sum variant, nothing is loaded and DataTable stays untouched unless both
            // the account and the detail id are given.
            if (account_id != string.Empty && pr_detail_id != string.Empty)
            {
                #region sale

                // Open credit lines: each current-year 'CRD' line on the account and detail id
                // becomes one row, keyed by its PR_KEY_DETAIL and not summed. Description and job
                // id come from the line. IS_BALANCE comes from IS_BOOKED * 0 to get a zero of that
                // column's type. This query uses the organization filter without qualifying it.
                var str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, LEDGER_PAYMENT.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, LEDGER_PAYMENT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT,LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, LEDGER_PAYMENT.IS_BOOKED * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, LEDGER_PAYMENT.ITEM_ID AS PURCHASE_ITEM_ID,LEDGER_PAYMENT.TRAN_ID AS PURCHASE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS PURCHASE_TRAN_NO, " +
                              "LEDGER_PAYMENT.TRAN_DATE AS PURCHASE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                              "LEDGER_PAYMENT.CURRENCY_ID AS PURCHASE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, LEDGER_PAYMENT.DESCRIPTION AS PURCHASE_DESCRIPTION, " +
                              "LEDGER_PAYMENT.JOB_ID AS PURCHASE_JOB_ID," +
                              "LEDGER_PAYMENT.AMOUNT AS PURCHASE_AMOUNT, LEDGER_PAYMENT.AMOUNT_ORIG AS PURCHASE_AMOUNT_ORIG,LEDGER_PAYMENT.AMOUNT_EXTRA AS PURCHASE_AMOUNT_EXTRA " +
                              "from LEDGER_PAYMENT LEFT JOIN DM_ITEM ON    LEDGER_PAYMENT.ITEM_ID=DM_ITEM.ITEM_ID" +
                              " WHERE LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER_PAYMENT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                              " AND " + orgfilter +
                              " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'CRD' " +
                              " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                              " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                              filter.Replace("ITEM_ID", "LEDGER_PAYMENT.ITEM_ID");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                // The ITEM_CLASS1_ID parameter is added only when the filter text refers to it.
                // The two conditions must stay tied together, or the command has a placeholder
                // with no value.
                if (itemclass1id != string.Empty) GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id);

                var tempds = new DataSet();

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidsale");

                // Payments already recorded against those lines. LEDGER_PAYMENT is the credited
                // line and the LEDGER_PAYMENT_PAYMENT alias is the paying line matched on
                // PR_KEY_PAYMENT, and both must fall in the current year. Amounts are negated with
                // the adjustment added back, for example -300 + 20 = -280.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, LEDGER_PAYMENT.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, LEDGER_PAYMENT.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT,LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, LEDGER_PAYMENT.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT, LEDGER_PAYMENT.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, LEDGER_PAYMENT.IS_BOOKED * 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, LEDGER_PAYMENT.ITEM_ID AS PURCHASE_ITEM_ID,LEDGER_PAYMENT.TRAN_ID AS PURCHASE_TRAN_ID, LEDGER_PAYMENT.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "LEDGER_PAYMENT.TRAN_DATE AS PURCHASE_TRAN_DATE,LEDGER_PAYMENT.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,LEDGER_PAYMENT.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "LEDGER_PAYMENT.CURRENCY_ID AS PURCHASE_CURRENCY_ID, LEDGER_PAYMENT.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, LEDGER_PAYMENT.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA," +
                          "LEDGER_PAYMENT.DESCRIPTION AS PURCHASE_DESCRIPTION,LEDGER_PAYMENT.JOB_ID AS PURCHASE_JOB_ID," +
                          "PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT AS PURCHASE_AMOUNT, PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1) AS PURCHASE_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA AS PURCHASE_AMOUNT_EXTRA " +
                          "from PURCHASE_PAYMENT,LEDGER_PAYMENT LEDGER_PAYMENT_PAYMENT,LEDGER_PAYMENT   LEFT JOIN DM_ITEM ON    LEDGER_PAYMENT.ITEM_ID=DM_ITEM.ITEM_ID" +
                          " WHERE PURCHASE_PAYMENT.FR_KEY=LEDGER_PAYMENT.PR_KEY_DETAIL " +
                          " AND LEDGER_PAYMENT_PAYMENT.PR_KEY_DETAIL=PURCHASE_PAYMENT.PR_KEY_PAYMENT " +
                          " AND LEDGER_PAYMENT.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and LEDGER_PAYMENT.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                          " AND " + orgfilter.Replace("ORGANIZATION_ID", "LEDGER_PAYMENT.ORGANIZATION_ID") +
                          " AND LEDGER_PAYMENT.DEBIT_CREDIT = 'CRD' " +
                          " AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                          " AND LEDGER_PAYMENT_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER_PAYMENT_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                          filter.Replace("ITEM_ID", "LEDGER_PAYMENT.ITEM_ID");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty) GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidsale");


                // Opening-balance credit lines from PAYMENT_BALANCE_VIEW within the window ending
                // at the year start. IS_BALANCE is the literal 0.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT,PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PAYMENT_BALANCE_VIEW.ITEM_ID AS PURCHASE_ITEM_ID,PAYMENT_BALANCE_VIEW.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, PAYMENT_BALANCE_VIEW.DESCRIPTION AS PURCHASE_DESCRIPTION, " +
                          "PAYMENT_BALANCE_VIEW.JOB_ID AS PURCHASE_JOB_ID," +
                          "PAYMENT_BALANCE_VIEW.AMOUNT AS PURCHASE_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT_ORIG AS PURCHASE_AMOUNT_ORIG,PAYMENT_BALANCE_VIEW.AMOUNT_EXTRA AS PURCHASE_AMOUNT_EXTRA " +
                          "from PAYMENT_BALANCE_VIEW LEFT JOIN DM_ITEM ON    PAYMENT_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                          " WHERE PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                          " AND " + orgfilter +
                          " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'CRD' " +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          filter.Replace("ITEM_ID", "PAYMENT_BALANCE_VIEW.ITEM_ID");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty) GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidsale");

                // Current-year 'DEB' payments in LEDGER_PAYMENT that settle balance-view lines,
                // netted like the other payment rows. LEDGER_PAYMENT here is the paying side,
                // matched on PR_KEY_PAYMENT.
                str = "select '00000000-0000-0000-0000-000000000000' AS PR_KEY, PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL AS FR_KEY, '00000000-0000-0000-0000-000000000000' AS PR_KEY_PAYMENT,'' AS TRAN_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE * 0 AS EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT,PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_ORIG, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EXTRA, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS PAYMENT_AMOUNT_EQUIVALENT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT, PAYMENT_BALANCE_VIEW.AMOUNT * 0 AS ADJUSTED_AMOUNT_EXTRA, 0 AS IS_BALANCE, '' AS ACCOUNT_ID_CONTRA, PAYMENT_BALANCE_VIEW.ITEM_ID AS PURCHASE_ITEM_ID,PAYMENT_BALANCE_VIEW.TRAN_ID AS PURCHASE_TRAN_ID, PAYMENT_BALANCE_VIEW.TRAN_NO AS PURCHASE_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.TRAN_DATE AS PURCHASE_TRAN_DATE,PAYMENT_BALANCE_VIEW.PAYMENT_DATE AS PURCHASE_PAYMENT_DATE,PAYMENT_BALANCE_VIEW.VAT_TRAN_NO AS PURCHASE_VAT_TRAN_NO, " +
                          "PAYMENT_BALANCE_VIEW.CURRENCY_ID AS PURCHASE_CURRENCY_ID, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE AS PURCHASE_EXCHANGE_RATE, PAYMENT_BALANCE_VIEW.EXCHANGE_RATE_EXTRA AS PURCHASE_EXCHANGE_RATE_EXTRA, PAYMENT_BALANCE_VIEW.DESCRIPTION AS PURCHASE_DESCRIPTION, " +
                          "PAYMENT_BALANCE_VIEW.JOB_ID AS PURCHASE_JOB_ID," +
                          "PURCHASE_PAYMENT.PAYMENT_AMOUNT * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT AS PURCHASE_AMOUNT, PURCHASE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT * (-1) AS PURCHASE_AMOUNT_ORIG,PURCHASE_PAYMENT.PAYMENT_AMOUNT_EXTRA * (-1) + PURCHASE_PAYMENT.ADJUSTED_AMOUNT_EXTRA AS PURCHASE_AMOUNT_EXTRA " +
                          "from PURCHASE_PAYMENT,LEDGER_PAYMENT,PAYMENT_BALANCE_VIEW   LEFT JOIN DM_ITEM ON    PAYMENT_BALANCE_VIEW.ITEM_ID=DM_ITEM.ITEM_ID" +
                          " WHERE PURCHASE_PAYMENT.FR_KEY=PAYMENT_BALANCE_VIEW.PR_KEY_DETAIL " +
                          " AND LEDGER_PAYMENT.PR_KEY_DETAIL=PURCHASE_PAYMENT.PR_KEY_PAYMENT " +
                          " AND PAYMENT_BALANCE_VIEW.ACCOUNT_ID=" + GARRERIAMain.BuildParameterName("ACCOUNT_ID") + " and PAYMENT_BALANCE_VIEW.PR_DETAIL_ID=" + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") +
                          " AND " + orgfilter.Replace("ORGANIZATION_ID", "PAYMENT_BALANCE_VIEW.ORGANIZATION_ID") +
                          " AND PAYMENT_BALANCE_VIEW.DEBIT_CREDIT = 'CRD' " +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE > " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear.AddYears(-1)) +
                          " AND PAYMENT_BALANCE_VIEW.BALANCE_DATE <= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER_PAYMENT.DEBIT_CREDIT='DEB' AND LEDGER_PAYMENT.TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                          " AND LEDGER_PAYMENT.TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear) +
                          filter.Replace("ITEM_ID", "PAYMENT_BALANCE_VIEW.ITEM_ID");
                cmd = GARRERIAMain.DbMain.GetSqlStringCommand(str);

                GARRERIAMain.DbMain.AddInParameter(cmd, "ACCOUNT_ID", DbType.String, account_id);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, pr_detail_id);
                if (itemclass1id != string.Empty) GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_CLASS1_ID", DbType.String, itemclass1id);

                GARRERIAMain.DbMain.LoadDataSet(cmd, tempds, "tmpunpaidsale");

                #endregion


                // Same item-blanking rule as the sum variant, applied to this variant's own
                // temporary table.
                if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"))
                {
                    foreach (DataRow tempdr in tempds.Tables["tmpunpaidsale"].Rows)
                    {
                        tempdr["PURCHASE_ITEM_ID"] = string.Empty;
                    }
                }

                

                // Nets the credit and payment rows of each line; the three purchase amounts are
                // the value columns. Rows fall together only where all other listed columns agree,
                // including description and job id.
                Functions.GroupTable(tempds, "tmpunpaidsale", "tmpunpaidsale", 
                          "PR_KEY,FR_KEY,PR_KEY_PAYMENT,TRAN_ID,EXCHANGE_RATE,PAYMENT_AMOUNT,PAYMENT_AMOUNT_ORIG,PAYMENT_AMOUNT_EXTRA,PAYMENT_AMOUNT_EQUIVALENT,ADJUSTED_AMOUNT, ADJUSTED_AMOUNT_EXTRA,IS_BALANCE,ACCOUNT_ID_CONTRA," +
                          "PURCHASE_TRAN_ID,PURCHASE_TRAN_NO,PURCHASE_TRAN_DATE,PURCHASE_PAYMENT_DATE,PURCHASE_VAT_TRAN_NO,PURCHASE_CURRENCY_ID,PURCHASE_EXCHANGE_RATE,PURCHASE_EXCHANGE_RATE_EXTRA,PURCHASE_DESCRIPTION,PURCHASE_JOB_ID,PURCHASE_ITEM_ID", 
                          "PURCHASE_AMOUNT,PURCHASE_AMOUNT_ORIG,PURCHASE_AMOUNT_EXTRA");

                var dc = new DataColumn("TT", System.Type.GetType("System.Int16"));
                dc.DefaultValue = 1;

                DataTable dt = tempds.Tables["tmpunpaidsale"];

                dt.Columns.Add(dc);

                // Same main-currency copy and exchange-rate choice as the sum variant, with the
                // same order: the amount copy runs before the keep test.
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                    {
                        dr["PURCHASE_amount_orig"] = dr["PURCHASE_AMOUNT"];
                    }

                    if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == paymentcurrencyid)
                    {
                        dr["exchange_rate"] = 1;
                    }
                    else
                    {
                        if (dr["PURCHASE_CURRENCY_ID"].ToString().Trim() == GARRERIAMain.MainCurrency)
                        {
                            dr["exchange_rate"] = paymentexchangerate;
                        }
                        else
                        {
                            // Zero from the lookup leaves the zero rate produced by the query.
                            decimal rate = GARRERIA.ShareBusiness.Acc.Dm_Exchange_Rate.GetExchangeRateConversion(GARRERIAMain, dr["PURCHASE_CURRENCY_ID"].ToString(), paymentcurrencyid, todate);
                            if (rate != decimal.Zero)
                            {
                                dr["exchange_rate"] = rate;
                            }
                        }
                    }

                    // Keeps any line that is not fully settled in either amount. A line whose
                    // original amount nets to 0 but whose booked amount is 15 is kept, and so is
                    // an overpaid line at -50. Only rows where both are exactly zero are dropped.
                    if (((decimal)dr["PURCHASE_amount_orig"]) != decimal.Zero || ((decimal)dr["PURCHASE_AMOUNT"]) != decimal.Zero)
                    {
                        var newdr = DataTable.NewRow();
                        // The positional copy depends on the temporary table's column order
                        // matching DataTable, as in the sum variant.
                        newdr.ItemArray = (object[])dr.ItemArray.Clone();

                        DataTable.Rows.Add(newdr);

                        newdr["REMAIN_AMOUNT"] = newdr["PURCHASE_AMOUNT"];
                        newdr["REMAIN_AMOUNT_ORIG"] = newdr["PURCHASE_AMOUNT_ORIG"];
                    }


                }
                // Discards the intermediate table after the copy.
                Functions.ClearDataSet(tempds);
            }
        }

        /// <summary>
        /// After the base end-edit, valid rows whose pr_key is still Guid.Empty get a new Guid.
        /// This covers rows added by GetUnpaidPurchase and AddNew. Rows that already have a key
        /// keep it, so calling this more than once does not re-key anything.
        /// </summary>
        public override void EndEdit()
        {
            base.EndEdit();

            // Nothing is re-keyed when the object reports no changes, so an untouched load never
            // gets new keys.
            if (HasChanged())
            {
                foreach (DataRow dr in DataTable.Rows)
                {
                    // The cast requires pr_key to hold a Guid; a DBNull value would throw
                    // InvalidCastException.
                    if (IsValidRow(dr) && (Guid)dr["pr_key"] == Guid.Empty)
                    {
                        dr["pr_key"] = Guid.NewGuid();
                        dr.EndEdit();
                    }
                }
            }

        }

        /// <summary>
        /// Removes candidate rows the user did not fill in. This keeps the proposed open items from
        /// GetUnpaidPurchase from being saved as empty payments.
        /// </summary>
        public virtual void DeleteUnpaidData()
        {
            var removeddr = new List<DataRow>();

            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    // && binds tighter than ||, so a row is removed if it has no tran_id, or if
                    // all four payment amounts are zero. A row with tran_id set and only
                    // PAYMENT_AMOUNT_EXTRA = 5 stays. A row with an empty tran_id and
                    // PAYMENT_AMOUNT = 100 is still removed.
                    if (dr["tran_id"].ToString().Length == 0 ||
                        ((decimal)dr["payment_amount"]) == 0 && ((decimal)dr["payment_amount_orig"]) == 0 && ((decimal)dr["payment_amount_extra"]) == 0 && ((decimal)dr["payment_amount_equivalent"]) == 0
                        )
                    {
                        removeddr.Add(dr);
                    }
                }
            }

            // Deletion is done after the scan, because changing DataTable.Rows while enumerating
            // it would throw InvalidOperationException.
            foreach (DataRow dr in removeddr)
            {
                DeleteRow(dr);
            }
        }

        /// <summary>
        /// Counts the valid rows that would survive DeleteUnpaidData. The condition is the exact
        /// negation of the removal test: tran_id present and at least one of the four payment
        /// amounts non-zero.
        /// </summary>
        public int GetValidRowCount()
        {
            int count = 0;

            foreach (DataRow dr in DataTable.Rows)
            {
                if (IsValidRow(dr))
                {
                    if (dr["tran_id"].ToString().Length != 0)
                    {
                        // For example, amounts of 0, 0, 0 and 12 count the row, while four zeros
                        // do not.
                        if (((decimal)dr["payment_amount"]) != 0 || ((decimal)dr["payment_amount_orig"]) != 0 || ((decimal)dr["payment_amount_extra"]) != 0 || ((decimal)dr["payment_amount_equivalent"]) != 0)
                        {
                            count += 1;
                        }
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Builds the organization condition used by GetUnpaidPurchase. The result must keep a bare
        /// ORGANIZATION_ID, because the queries qualify it with Replace. When
        /// PAYMENT_FOR_SUB_ORGANIZATION is true, the base filter is used unchanged.
        /// </summary>
        protected override string GetOrganizationFilter()
        {
            if ((bool)GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_FOR_SUB_ORGANIZATION"))
            {
                return base.GetOrganizationFilter();
            }
            else
            {
                // DM_ORGANIZATION is loaded into the object's DataSet only once, with active
                // organizations only. Later calls reuse the cached table and see no changes made
                // after the first load.
                if (DataSet.Tables["DM_ORGANIZATION"] == null)
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,IS_SUB_PR", "ACTIVE=1");
                }

                // Builds an IN list from the child organizations that
                // GetSubPRChildOrganizationList derives for the user's own organization, using the
                // cached table. The result is an ORGANIZATION_ID in (...) condition listing those
                // organizations.
                return "ORGANIZATION_ID in " + Functions.PopulateString(Dm_Organization.GetSubPRChildOrganizationList(DataSet.Tables["DM_ORGANIZATION"], GARRERIAMain.UserInfo.OrganizationID));
                
            }
        }
        
    }
}
