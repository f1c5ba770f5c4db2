/*
 * Keeps the payment lines of hotel folios in HT_FOLIO_PAYMENT, each tagged with a FR_KEY, a
 * SPLIT_NO_ID, a payment method and a currency. Rows with SPLIT_NO_ID above zero and rows at or
 * below zero are summed separately, both in memory and by the static SQL queries. An edit runs
 * BeginInitPayment to add blank rows for the missing cash currencies, other methods and debit of a
 * split, then ColumnValueChanged to derive AMOUNT from AMOUNT_ORIG, then EndInitPayment to drop
 * rows left at zero and stamp the time. New rows can only be created while the user has a POS
 * shift key, which every row records.
 */
namespace GARRERIA.HotelBusiness.Hotel
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Security;
    using GARRERIA.Base.Systems;
    using GARRERIA.Base.Utilities;
    using GARRERIA.ShareBusiness.Acc;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    public class Ht_Folio_Payment : ObjectBase
    {
        /// <summary>
        /// Folio key that switches LoadData to a folio-specific query; null keeps the base loading.
        /// </summary>
        private object mPr_Key_Folio;

        public Ht_Folio_Payment(GARRERIAMain ftsmain) : base(ftsmain, "HT_FOLIO_PAYMENT")
        {
            base.IsOrganizationFilter = true;
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Loads only this folio's rows with SPLIT_NO_ID at or below zero, through the overridden
        /// LoadData.
        /// </summary>
        public Ht_Folio_Payment(GARRERIAMain ftsmain, object pr_key_folio) : base(ftsmain, "HT_FOLIO_PAYMENT")
        {
            base.IsOrganizationFilter = true;
            this.mPr_Key_Folio = pr_key_folio;
            this.LoadData();
            this.LoadFields();
        }

        public Ht_Folio_Payment(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "HT_FOLIO_PAYMENT")
        {
            base.IsOrganizationFilter = true;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Stores the folio key before the optional load, so that a later LoadData call still
        /// filters by it.
        /// </summary>
        public Ht_Folio_Payment(GARRERIAMain ftsmain, bool isempty, object pr_key_folio) : base(ftsmain, "HT_FOLIO_PAYMENT")
        {
            base.IsOrganizationFilter = true;
            this.mPr_Key_Folio = pr_key_folio;
            if (!isempty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps an existing DataSet without a query; BeginInitPayment then needs DM_CURRENCY and
        /// DM_PAYMENT_METHOD to be present in it already.
        /// </summary>
        public Ht_Folio_Payment(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "HT_FOLIO_PAYMENT", true)
        {
            base.IsOrganizationFilter = true;
            this.LoadFields();
        }

        /// <summary>
        /// Every new row is stamped with the current POS shift in HT_SHIFT_PR_KEY. When POSShiftKey
        /// is Guid.Empty, it throws MSG_INVALID_SHIFT_KEY before any row is added.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow child;
            if (base.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            (child = base.AddNew())["HT_SHIFT_PR_KEY"] = base.GARRERIAMain.UserInfo.POSShiftKey;
            child.EndEdit();
            return child;
        }

        /// <summary>
        /// Adds placeholder rows for one split: cash for each active currency, each other method in
        /// the main currency at rate 1, and one debit row. Non-deleted rows that already exist for
        /// the split are not duplicated, and each new row receives pr_key, pr_detail_id and
        /// split_no_id. Every existing row needs a non-null PAYMENT_METHOD_ID and SPLIT_NO_ID,
        /// since the direct casts throw on DBNull.
        /// </summary>
        public void BeginInitPayment(short split_no_id, object pr_key, string pr_detail_id)
        {
            string paymentMehodCash = (string) base.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_CASH");
            foreach (DataRow currencyRow in base.DataSet.Tables["DM_CURRENCY"].Rows)
            {
                if (currencyRow.RowState != DataRowState.Deleted)
                {
                    // pos ends as the index, counted over non-deleted rows, of the last cash row
                    // of this split seen before a match. isneededinsert turns true when the
                    // currency already has a cash row, so the insert below runs only while it
                    // stays false.
                    int pos = -1;
                    int spaceIndex = -1;
                    bool isneededinsert = false;
                    foreach (DataRow paymentRow in base.DataTable.Rows)
                    {
                        if (paymentRow.RowState != DataRowState.Deleted)
                        {
                            spaceIndex++;
                            if ((((string) paymentRow["PAYMENT_METHOD_ID"]) == paymentMehodCash) && (((short) paymentRow["SPLIT_NO_ID"]) == split_no_id))
                            {
                                pos = spaceIndex;
                                if (((string) paymentRow["CURRENCY_ID"]) == ((string) currencyRow["CURRENCY_ID"]))
                                {
                                    isneededinsert = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (!isneededinsert)
                    {
                        // Inserts right after the last cash row of the split, or at 0 when there
                        // is none (pos -1 becomes 0). Example: non-deleted rows [cash VND split 1,
                        // card split 1] and currency USD give pos 0, so the USD row goes to index
                        // 1, between them.
                        pos++;
                        DataRow row = this.InsertRecord(pos);
                        row["FR_KEY"] = pr_key;
                        row["PR_DETAIL_ID"] = pr_detail_id;
                        row["PAYMENT_METHOD_ID"] = paymentMehodCash;
                        row["CURRENCY_ID"] = currencyRow["CURRENCY_ID"];
                        // Foreign-currency cash takes today's rate from Dm_Exchange_Rate.
                        row["EXCHANGE_RATE"] = Dm_Exchange_Rate.GetExchangeRate(base.GARRERIAMain, (string) currencyRow["CURRENCY_ID"], DateTime.Today);
                        row["SPLIT_NO_ID"] = split_no_id;
                        row.EndEdit();
                    }
                }
            }
            string paymentMethodDebit = (string) base.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT");
            foreach (DataRow paymentMehodRow in base.DataSet.Tables["DM_PAYMENT_METHOD"].Rows)
            {
                // Cash and debit are handled by the other two passes, so both are skipped here.
                if (((paymentMehodRow.RowState != DataRowState.Deleted) && (((string) paymentMehodRow["PAYMENT_METHOD_ID"]) != paymentMethodDebit)) && (((string) paymentMehodRow["PAYMENT_METHOD_ID"]) != paymentMehodCash))
                {
                    int pos = -1;
                    int spaceIndex = -1;
                    bool isneededinsert = false;
                    foreach (DataRow paymentRow in base.DataTable.Rows)
                    {
                        if (paymentRow.RowState != DataRowState.Deleted)
                        {
                            // Debit rows are left out of the position count, so pos indexes only
                            // among non-debit rows.
                            if (((string) paymentRow["PAYMENT_METHOD_ID"]) != paymentMethodDebit)
                            {
                                spaceIndex++;
                            }
                            if (((((string) paymentRow["PAYMENT_METHOD_ID"]) != paymentMehodCash) && (((string) paymentRow["PAYMENT_METHOD_ID"]) != paymentMethodDebit)) && (((short) paymentRow["SPLIT_NO_ID"]) == split_no_id))
                            {
                                pos = spaceIndex;
                                if (((string) paymentRow["PAYMENT_METHOD_ID"]) == ((string) paymentMehodRow["PAYMENT_METHOD_ID"]))
                                {
                                    isneededinsert = true;
                                    break;
                                }
                            }
                        }
                    }
                    if ((!isneededinsert && (((string) paymentMehodRow["PAYMENT_METHOD_ID"]) != paymentMehodCash)) && (((string) paymentMehodRow["PAYMENT_METHOD_ID"]) != paymentMethodDebit))
                    {
                        // When the split has no non-cash method row yet, pos falls back to the
                        // last non-debit index, which places the new row after all non-debit rows.
                        // Example: rows [cash split 1, debit split 1] and new method CARD leave
                        // spaceIndex at 0, so pos becomes 0 and then 1.
                        if (pos == -1)
                        {
                            pos = spaceIndex;
                        }
                        pos++;
                        DataRow row = this.InsertRecord(pos);
                        row["FR_KEY"] = pr_key;
                        row["PR_DETAIL_ID"] = pr_detail_id;
                        row["PAYMENT_METHOD_ID"] = paymentMehodRow["PAYMENT_METHOD_ID"];
                        row["CURRENCY_ID"] = base.GARRERIAMain.MainCurrency;
                        row["EXCHANGE_RATE"] = 1;
                        row["SPLIT_NO_ID"] = split_no_id;
                        row.EndEdit();
                    }
                }
            }
            // The single debit row per split is appended through AddNew rather than placed by
            // position. This step is skipped when the PAYMENT_METHOD_DEBIT setting is an empty
            // string.
            if (paymentMethodDebit != string.Empty)
            {
                bool isdebit = false;
                foreach (DataRow paymentRow in base.DataTable.Rows)
                {
                    if ((((paymentRow.RowState != DataRowState.Deleted) && (((string) paymentRow["PAYMENT_METHOD_ID"]) == paymentMethodDebit)) && (((short) paymentRow["SPLIT_NO_ID"]) == split_no_id)))
                    {
                        isdebit = true;
                        break;
                    }
                }
                if (!isdebit)
                {
                    DataRow row = this.AddNew();
                    row["FR_KEY"] = pr_key;
                    row["PR_DETAIL_ID"] = pr_detail_id;
                    row["PAYMENT_METHOD_ID"] = paymentMethodDebit;
                    row["CURRENCY_ID"] = base.GARRERIAMain.MainCurrency;
                    row["EXCHANGE_RATE"] = 1;
                    row["SPLIT_NO_ID"] = split_no_id;
                    row.EndEdit();
                }
            }
        }

        /// <summary>
        /// Recomputes AMOUNT from AMOUNT_ORIG. Rows in the MAIN_CURRENCY system currency copy
        /// AMOUNT_ORIG, and other rows go through Functions.GetAmount with the row's EXCHANGE_RATE.
        /// SetFieldValue then rounds the result.
        /// </summary>
        public void ColumnValueChanged(DataRow row)
        {
            decimal exchangeRate = (decimal) row["EXCHANGE_RATE"];
            if (((string) row["CURRENCY_ID"]) != base.GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    this.SetFieldValue(row, "AMOUNT", Functions.GetAmount(base.GARRERIAMain, row["AMOUNT_ORIG"], exchangeRate));
                }
            }
            else if (row.RowState != DataRowState.Deleted)
            {
                this.SetFieldValue(row, "AMOUNT", row["AMOUNT_ORIG"]);
            }
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        /// <summary>
        /// Finishes a split: rows whose AMOUNT is 0 are deleted, and the rest get TRAN_DATE,
        /// TRAN_HOUR and TRAN_MINUTE from one DateTime.Now reading, so they all share the same
        /// stamp. AMOUNT must be non-null on each row of the split, since the decimal cast throws
        /// on DBNull.
        /// </summary>
        public void EndInitPayment(short split_no_id)
        {
            DateTime now = DateTime.Now;
            List<DataRow> deleteRows = new List<DataRow>();
            foreach (DataRow row in base.DataTable.Rows)
            {
                if (((row.RowState != DataRowState.Deleted) && (((short) row["SPLIT_NO_ID"]) == split_no_id)))
                {
                    if (((decimal) row["AMOUNT"]) == 0M)
                    {
                        deleteRows.Add(row);
                    }
                    else
                    {
                        row["TRAN_DATE"] = now.Date;
                        row["TRAN_HOUR"] = now.Hour;
                        row["TRAN_MINUTE"] = now.Minute;
                    }
                }
            }
            // Deletion waits until after the scan because Delete on a row in the Added state
            // removes it from Rows, which would break the enumeration.
            foreach (DataRow row in deleteRows)
            {
                row.Delete();
            }
        }

        /// <summary>
        /// Sums AMOUNT in the database for one folio over rows with SPLIT_NO_ID above zero. SUM
        /// yields NULL when nothing matches, which comes back as DBNull and is turned into 0.
        /// </summary>
        public static decimal GetAmountFolio(GARRERIAMain ftsmain, object pr_key_folio)
        {
            Database db = ftsmain.DbMain;
            string sql = "select sum(AMOUNT) as AMOUNT from HT_FOLIO_PAYMENT where FR_KEY = " + ftsmain.BuildParameterName("FR_KEY") + " and SPLIT_NO_ID > 0";
            DbCommand sqlCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(sqlCommand, "FR_KEY", DbType.Guid, pr_key_folio);
            object val = db.ExecuteScalar(sqlCommand);
            if ((val != null) && (val != DBNull.Value))
            {
                return Convert.ToDecimal(val);
            }
            return 0M;
        }

        /// <summary>
        /// Sums payments with SPLIT_NO_ID at or below zero across every folio whose booking detail
        /// belongs to the given booking, by joining folio to booking detail to booking. When
        /// nothing matches, it returns 0.
        /// </summary>
        public static decimal GetAmountGroup(GARRERIAMain ftsmain, object pr_key_booking)
        {
            Database db = ftsmain.DbMain;
            string sql = "select sum(HT_FOLIO_PAYMENT.AMOUNT) as AMOUNT from HT_FOLIO INNER JOIN HT_FOLIO_PAYMENT ON HT_FOLIO.PR_KEY = HT_FOLIO_PAYMENT.FR_KEY INNER JOIN HT_BOOKING_DETAIL ON HT_FOLIO.PR_KEY_BOOKING_DETAIL = HT_BOOKING_DETAIL.PR_KEY INNER JOIN HT_BOOKING ON HT_BOOKING_DETAIL.FR_KEY = HT_BOOKING.PR_KEY where HT_BOOKING.PR_KEY = " + ftsmain.BuildParameterName("PR_KEY") + " and HT_FOLIO_PAYMENT.SPLIT_NO_ID <= 0";
            DbCommand sqlCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(sqlCommand, "PR_KEY", DbType.Guid, pr_key_booking);
            object val = db.ExecuteScalar(sqlCommand);
            if ((val != null) && (val != DBNull.Value))
            {
                return Convert.ToDecimal(val);
            }
            return 0M;
        }

        /// <summary>
        /// In-memory total of deposit-method rows on splits above zero; it counts unsaved changes
        /// and skips deleted rows.
        /// </summary>
        public decimal GetPaymentDepositFolio()
        {
            decimal total = 0M;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if ((((row.RowState != DataRowState.Deleted) && (((string) row["PAYMENT_METHOD_ID"]) == ((string) base.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT")))) && (((short) row["SPLIT_NO_ID"]) > 0)))
                {
                    total += (decimal) row["AMOUNT"];
                }
            }
            return total;
        }

        /// <summary>
        /// Same total for splits at or below zero, which are the rows this class loads when it is
        /// built with a folio key.
        /// </summary>
        public decimal GetPaymentDepositGroup()
        {
            decimal total = 0M;
            foreach (DataRow row in base.DataTable.Rows)
            {
                if ((((row.RowState != DataRowState.Deleted) && (((string) row["PAYMENT_METHOD_ID"]) == ((string) base.GARRERIAMain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEPOSIT")))) && (((short) row["SPLIT_NO_ID"]) <= 0)))
                {
                    total += (decimal) row["AMOUNT"];
                }
            }
            return total;
        }

        /// <summary>
        /// With a folio key, reads only that folio's rows with SPLIT_NO_ID at or below zero and
        /// keeps any base Condittion ahead of the filter. Without a folio key, it defers to the
        /// base loading.
        /// </summary>
        public override void LoadData()
        {
            if (this.mPr_Key_Folio != null)
            {
                string sql = "select * from " + base.TableNameOrig;
                if (base.FieldList.Length > 0)
                {
                    sql = "select " + base.FieldList + " from " + base.TableNameOrig;
                }
                if (base.Condittion.Length > 0)
                {
                    sql = sql + " where " + base.Condittion + " and FR_KEY = " + base.GARRERIAMain.BuildParameterName("FR_KEY") + " and SPLIT_NO_ID <=0";
                }
                else
                {
                    sql = sql + " where FR_KEY = " + base.GARRERIAMain.BuildParameterName("FR_KEY") + " and SPLIT_NO_ID <=0";
                }
                if (base.IdField.Length > 0)
                {
                    sql = sql + " order by " + base.IdField;
                }
                // Clearing first keeps a reload from merging new rows with old ones.
                if (base.DataTable != null)
                {
                    base.DataTable.Clear();
                }
                DbCommand dbCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                base.GARRERIAMain.DbMain.AddInParameter(dbCommand, "FR_KEY", DbType.Guid, this.mPr_Key_Folio);
                base.GARRERIAMain.DbMain.LoadDataSet(dbCommand, base.DataSet, base.TableName);
                // Lookup tables for currencies, payment methods and detail entries are loaded
                // alongside the rows.
                this.LoadOtherDm();
            }
            else
            {
                base.LoadData();
            }
        }

        public override void LoadFields()
        {
            base.FieldCollection = new List<FieldInfo>();
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_KEY", DbType.Guid, true));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "FR_KEY", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "LIST_ORDER", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_DATE", DbType.Date, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_HOUR", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "TRAN_MINUTE", DbType.Int32, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "SPLIT_NO_ID", DbType.Int16, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYMENT_METHOD_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PAYMENT_METHOD_NAME", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "CURRENCY_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "EXCHANGE_RATE", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT_ORIG", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "AMOUNT", DbType.Currency, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "ORGANIZATION_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "USER_ID", DbType.String, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "HT_SHIFT_PR_KEY", DbType.Guid, false));
            base.FieldCollection.Add(base.GARRERIAMain.FieldManager.GetFieldInfo(base.TableName, "PR_DETAIL_ID", DbType.String, false));
        }

        /// <summary>
        /// Fills a PAYMENT table in the caller's DataSet with debit-method payments for
        /// pr_detail_id. Each row carries the billing TRAN_NO of the same folio and split, plus the
        /// folio's room and stay dates. The left join keeps payments with no matching folio row,
        /// leaving room and dates null, and the GROUP BY over all selected columns collapses join
        /// rows that repeat identical values. Any earlier PAYMENT rows are cleared before the load.
        /// </summary>
        public static void LoadPayment(GARRERIAMain ftsmain, DataSet dataset, string pr_detail_id)
        {
            string sql = "SELECT HT_FOLIO_BILLING.TRAN_NO,HT_FOLIO_PAYMENT.TRAN_DATE, HT_FOLIO_PAYMENT.AMOUNT AS AMOUNT_TOTAL, HT_FOLIO.ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.DEPART_DATE, HT_FOLIO_PAYMENT.PR_KEY FROM HT_FOLIO_PAYMENT INNER JOIN HT_FOLIO_BILLING ON HT_FOLIO_PAYMENT.FR_KEY = HT_FOLIO_BILLING.FR_KEY AND HT_FOLIO_PAYMENT.SPLIT_NO_ID = HT_FOLIO_BILLING.SPLIT_NO_ID LEFT OUTER JOIN HT_FOLIO ON HT_FOLIO_PAYMENT.FR_KEY = HT_FOLIO.PR_KEY WHERE HT_FOLIO_PAYMENT.PR_DETAIL_ID = " + ftsmain.BuildParameterName("PR_DETAIL_ID") + " AND HT_FOLIO_PAYMENT.PAYMENT_METHOD_ID = " + ftsmain.BuildParameterName("PAYMENT_METHOD_ID") + " GROUP BY HT_FOLIO_BILLING.TRAN_NO,HT_FOLIO_PAYMENT.TRAN_DATE, HT_FOLIO_PAYMENT.AMOUNT, HT_FOLIO.ROOM_ID, HT_FOLIO.ARRIVE_DATE, HT_FOLIO.DEPART_DATE, HT_FOLIO_PAYMENT.PR_KEY";
            Database db = ftsmain.DbMain;
            DbCommand sqlCommand = db.GetSqlStringCommand(sql);
            db.AddInParameter(sqlCommand, "PR_DETAIL_ID", DbType.String, pr_detail_id);
            db.AddInParameter(sqlCommand, "PAYMENT_METHOD_ID", DbType.String, ftsmain.SystemVars.GetSystemVar("PAYMENT_METHOD_DEBIT"));
            if (dataset.Tables.IndexOf("PAYMENT") >= 0)
            {
                dataset.Tables["PAYMENT"].Clear();
            }
            db.LoadDataSet(sqlCommand, dataset, "PAYMENT");
        }

        /// <summary>
        /// Loads each lookup table only when the DataSet lacks it, so repeated loads reuse the
        /// lists already present; RefreshDm reloads all three unconditionally.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (base.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
            }
            if (base.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,PHONE,FAX,EMAIL", "ACTIVE=1");
            }
        }

        /// <summary>
        /// Applies the same shift-key rule as AddNew to rows inserted at a position;
        /// BeginInitPayment uses this path for cash and other-method rows.
        /// </summary>
        public override DataRow InsertRecord(int pos)
        {
            DataRow child;
            if (base.GARRERIAMain.UserInfo.POSShiftKey == Guid.Empty)
            {
                throw new GARRERIAException("MSG_INVALID_SHIFT_KEY");
            }
            (child = base.InsertRecord(pos))["HT_SHIFT_PR_KEY"] = base.GARRERIAMain.UserInfo.POSShiftKey;
            child.EndEdit();
            return child;
        }

        public override void RefreshDm()
        {
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
            base.GARRERIAMain.TableManager.LoadLocalizedTable(base.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,ADDRESS,PHONE,FAX,EMAIL", "ACTIVE=1");
        }

        /// <summary>
        /// AMOUNT, matched by name regardless of case, is rounded with Functions.Round to
        /// GARRERIAMain.TPSTVND; any other field is stored as given.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            string fieldUpper = fieldname.ToUpper();
            if (fieldUpper == "AMOUNT")
            {
                row[fieldname] = Functions.Round((decimal) value, base.GARRERIAMain.TPSTVND);
                return;
            }
            row[fieldname] = value;
        }

        public override void SetRole()
        {
            base.GARRERIAFunction = GARRERIAFunctionCollection.HT_PAYMENT;
        }
    }
}
