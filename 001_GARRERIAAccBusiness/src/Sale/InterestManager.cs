/*
 * Builds and posts an interest document made of one header row in `interest` and detail rows in
 * `interest_detail`, both held in the shared DataSet. The constructor loads lookup tables, and the
 * `ColumnValueChanged` and `ColumnValueChanged1` methods keep detail fields in step. They evaluate
 * formulas from SYS_TRAN_CALCULATION as temporary DataColumn expressions, then sync AMOUNT and
 * AMOUNT_ORIG according to the header currency. `GetData` sets `FilterString` and `DataPeriod`,
 * then calls `ProcessData`, which reads both fields. It groups sale and voucher debts and payments
 * and refills the detail rows from them. On save, `CheckBusinessRules` validates the header, and
 * `UpdateOtherData` writes debit and credit ledger pairs and logs the action inside the caller's
 * transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.Tools;
using GARRERIA.AccBusiness.Ledger;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Sale
{
    public class InterestManager : ManagerBase
    {
        /// <summary>
        /// Header object; the code treats `Rows[0]` of its table as the single header row.
        /// </summary>
        public Interest interest;

        /// <summary>
        /// Detail object; the formula methods add and remove a temporary CALCULATION column on its
        /// DataTable.
        /// </summary>
        public Interest_Detail interest_detail;

        public Dm_Account dm_account;

        public Purchase.PurchasePaymentManager PurchasePaymentManager;

        public Dm_Currency dm_currency;
        /// <summary>
        /// Set by `GetData` to a `PR_DETAIL_ID` and `ACCOUNT_ID` condition. `ProcessData` splices
        /// it into every query after prefixing those column names with a table alias.
        /// </summary>
        private string FilterString;
        /// <summary>
        /// Set by `GetData`. `DayEnd` caps every date that `ProcessData` queries, and `DayStart`
        /// decides whether a debt counts as beginning balance or as a period amount.
        /// </summary>
        private ReportPeriod DataPeriod;
        
        
        /// <summary>
        /// `LoadDm` runs first, so SYS_TRAN_CALCULATION and its _ORIG copy exist before any formula
        /// method or `RefreshCalculation` can run; it filters formulas by `TranId`, which the base
        /// constructor receives.
        /// </summary>
        public InterestManager(GARRERIAMain ftsmain, string tran_id): base(ftsmain, tran_id)
        {
            LoadDm();
            interest = new Interest(ftsmain, base.DataSet, base.TranId);
            interest.LoadDefaultValue(TranId);

            interest_detail= new Interest_Detail(ftsmain, DataSet);
            interest_detail.LoadDefaultValue(TranId);

            dm_account = new Dm_Account(base.GARRERIAMain, DataSet);
            dm_currency = new Dm_Currency(base.GARRERIAMain, DataSet);

            // The order matters: `GetExchangeRate` reaches the header as `ObjectList[0]` and the
            // detail as `ObjectList[1]`.
            ObjectList.Add(interest); //0
            ObjectList.Add(interest_detail); //1

            TranDateField="tran_date";
            TranNoField="tran_no";
			TranIdField="tran_id";

            RegisterDefaultValues();
            
            // Same column list that `LoadDm` uses for DM_PR_DETAIL.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH";
		}
        /// <summary>
        /// Points the header at the new transaction id and reloads its defaults, the registered
        /// defaults and the config values. It then rebuilds the _ORIG formula copy from the
        /// SYS_TRAN_CALCULATION table already in the DataSet; that table itself is not reloaded
        /// here.
        /// </summary>
        public override void ChangeTranId()
        {
            if (interest != null)
            {
                interest.SetTranId(TranId);
                interest.LoadDefaultValue(TranId);
                RegisterDefaultValues();
                base.LoadConfigValue();
                RefreshCalculation();

            }
        }
        /// <summary>
        /// Loads each lookup table only when the DataSet does not already contain it, so a table
        /// already present is reused as it stands. The "0=1" condition on DM_PR_DETAIL matches no
        /// row, which yields its columns with no data.
        /// </summary>
        public override void LoadDm()
        {
            if (DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH", "0=1");
            }
            if (DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            }

            if (DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            }
            if (DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            }
            if (DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
            {
                // Formulas are filtered by the current transaction id. A null `TranId` becomes an
                // empty string, and single quotes are doubled so the id stays one SQL literal; for
                // example, a'b becomes a''b.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (this.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");

                // The _ORIG snapshot is taken only when SYS_TRAN_CALCULATION is first loaded. The
                // row-level `ColumnValueChanged` reads formulas from it when the header currency
                // is not the main currency.
                DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
                DataSet.Tables.Add(dt);
            }
        }
        /// <summary>
        /// Reloads currencies, accounts, formulas and organizations every time, unlike `LoadDm`;
        /// DM_PR_DETAIL is left as it is. The closing `RefreshCalculation` makes the _ORIG copy
        /// match the freshly loaded formulas.
        /// </summary>
        public override void RefreshDm()
        {
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID", "ACTIVE=1 AND IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + (this.TranId ?? string.Empty).Replace("'", "''") + "' and ACTIVE=1");
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE", "ACTIVE=1");
            RefreshCalculation();
        }
        /// <summary>
        /// Requires SYS_TRAN_CALCULATION_ORIG to exist already, since `DataTableCollection.Remove`
        /// by name throws `ArgumentException` for a missing table. `Copy` takes both schema and
        /// rows, so the new _ORIG mirrors the live formula table at this moment.
        /// </summary>
        private void RefreshCalculation()
        {
            DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Clear();
            DataSet.Tables.Remove("SYS_TRAN_CALCULATION_ORIG");
            DataTable dt = DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
            dt.TableName = "SYS_TRAN_CALCULATION_ORIG";
            DataSet.Tables.Add(dt);
        }
        /// <summary>
        /// Writes a value, rounding it when the field is an amount or a rate. The decimals come
        /// from the DECIMAL_AMOUNT, DECIMAL_AMOUNT_ORIG or DECIMAL_EXCHANGE_RATE system variables;
        /// for example, with DECIMAL_AMOUNT of 2, an AMOUNT is rounded to 2 places. Rounded fields
        /// need a boxed decimal, because the unboxing cast throws on DBNull or any other boxed
        /// type; other fields are stored unchanged.
        /// </summary>
        private void SetFieldValue(DataRow row, string fieldname, object value)
        {
            switch (fieldname.ToUpper())
            {
                case "AMOUNT":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT"));
                    break;
                case "AMOUNT_ORIG":
                case "UNPAID_AMOUNT_ORIG":
                case "DEBT_AMOUNT_ORIG":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG"));
                    break;
                case "EXCHANGE_RATE":
                case "EXCHANGE_RATE_EXTRA":
                    row[fieldname] = Functions.Round((decimal)value, (int)this.GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_EXCHANGE_RATE"));
                    break;
                default:
                    row[fieldname] = value;
                    break;

            }
        }
        /// <summary>
        /// Recomputes every field whose formula mentions `fieldName`, then feeds each recomputed
        /// field back in so dependent formulas follow. In the main currency, an edit to AMOUNT_ORIG
        /// is first copied into AMOUNT. Foreign-currency documents read formulas from the _ORIG
        /// snapshot, and main-currency documents read the live table. The formulas must not form a
        /// loop, or the recursion never ends.
        /// </summary>
        public void ColumnValueChanged(DataRow row, string fieldName)
        {
            if (interest.DataTable.Rows.Count == 0) return;
            string currencyid = interest.GetValue("CURRENCY_ID").ToString();
            if (currencyid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() && row.RowState != DataRowState.Deleted && fieldName=="AMOUNT_ORIG")
            {
                row["AMOUNT"] = row["AMOUNT_ORIG"];

            }       
                
            if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                ArrayList arr = new ArrayList();
                // Field references in a formula are wrapped in dots, so the LIKE pattern matches
                // only whole marked names. For example, a formula written .A.+.B. is found when A
                // or B changes.
                foreach (DataRowView drv in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    arr.Add(drv["FIELD_ID"].ToString().Trim());
                    // Stripping the dots turns the marked formula into a DataColumn expression:
                    // .A.+.B. becomes A+B. The value is then evaluated for this row through a
                    // temporary Decimal column named CALCULATION, which must not already exist on
                    // the detail table, or `Add` throws.
                    DataColumn col = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty));
                    interest_detail.DataTable.Columns.Add(col);
                    SetFieldValue(row, drv["FIELD_ID"].ToString(), row["calculation"]);
                    // `EndEdit` commits the value just written before the temporary column is
                    // dropped.
                    row.EndEdit();
                    // The column is removed at once, so the next formula can reuse the CALCULATION
                    // name and the detail table keeps no computed column.
                    interest_detail.DataTable.Columns.Remove(col);

                }
                // Recursion runs only after the loop, so every field affected by `fieldName` is
                // set before its own dependants are recomputed.
                foreach (object field in arr)
                {
                    ColumnValueChanged(row, field.ToString());
                }
            }
            else
            {
                ArrayList arr = new ArrayList();
                foreach (DataRowView drv in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
                {
                    arr.Add(drv["FIELD_ID"].ToString().Trim());
                    DataColumn col = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty));
                    interest_detail.DataTable.Columns.Add(col);
                    SetFieldValue(row, drv["FIELD_ID"].ToString(), row["calculation"]);
                    row.EndEdit();
                    interest_detail.DataTable.Columns.Remove(col);
                }
                foreach (object field in arr)
                {
                    ColumnValueChanged(row, field.ToString());
                }
            }
        }
        /// <summary>
        /// Applies the row-level recalculation to each detail row that `interest_detail.IsValidRow`
        /// accepts; nothing happens while there is no header row.
        /// </summary>
        public void ColumnValueChanged(string fieldName)
        {
            if (interest.DataTable.Rows.Count == 0) return;

            foreach (DataRow row in interest_detail.DataTable.Rows)
            {
                if (interest_detail.IsValidRow(row))
                {
                    
                    ColumnValueChanged(row, fieldName);

                }
            }        
        }
        /// <summary>
        /// Re-syncs both amount columns on every non-deleted detail row. In a foreign currency,
        /// AMOUNT is derived from AMOUNT_orig with the header rate through `Functions.GetAmount`.
        /// In the main currency, AMOUNT is copied into AMOUNT_ORIG unrounded. The header
        /// EXCHANGE_RATE must be a non-null decimal for the cast to succeed.
        /// </summary>
        public void ColumnValueChanged()
        {
            if (interest.DataTable.Rows.Count == 0) return;
            decimal exchangeRate;
            foreach (DataRow row in interest_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    string currencyid = interest.GetValue("CURRENCY_ID").ToString();
                    exchangeRate = (decimal)interest.GetValue("EXCHANGE_RATE");
                    // A zero rate is treated as 1, so the conversion always receives a non-zero
                    // rate.
                    if (exchangeRate == decimal.Zero) exchangeRate = decimal.One;
                    if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
                    {

                        row["AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["AMOUNT_orig"], exchangeRate);

                    }
                    else
                    {
                        row["AMOUNT_ORIG"] =  row["AMOUNT"];

                    }
                }
            }       
               
          
        }
        /// <summary>
        /// Single-row form of the parameterless `ColumnValueChanged`, with the same zero-rate rule
        /// and currency test; a deleted row is left untouched.
        /// </summary>
        public void ColumnValueChanged( DataRow row)
        {
            if (interest.DataTable.Rows.Count == 0) return;

            decimal exchangeRate = (decimal)interest.GetValue("EXCHANGE_RATE");
            if (exchangeRate == decimal.Zero) exchangeRate = decimal.One;

            string currencyid = interest.GetValue("CURRENCY_ID").ToString();

            if (currencyid != GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["AMOUNT"] = Functions.GetAmount(this.GARRERIAMain, row["AMOUNT_orig"], exchangeRate);
                }

            }
            else
            {
               if (row.RowState != DataRowState.Deleted) row["AMOUNT_ORIG"] =  row["AMOUNT"];
            }
          
        }
        /// <summary>
        /// In the main currency only, copies AMOUNT into AMOUNT_ORIG with no rounding;
        /// `ColumnValueChanged1(DataRow)` does the same copy but rounds through `SetFieldValue`.
        /// </summary>
        public  void SetOrigValue(DataRow row)
        {
            string currencyid = interest.GetValue("CURRENCY_ID").ToString();

            if (currencyid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString() && row.RowState != DataRowState.Deleted) row["AMOUNT_ORIG"] =  row["AMOUNT"];
           
        }
        /// <summary>
        /// Runs the base checks, then checks the header only when it exists and is not deleted. The
        /// duplicate-number check comes first, so it is reported ahead of the date and empty-number
        /// errors. TRAN_DATE must fall within the current year, inclusive: a date one day before
        /// `DayStartOfCurrentYear` compares below zero and throws.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();

            if (interest.DataTable.Rows.Count > 0)
            {
                if (interest.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    CheckDuplicateTranNo();

                    if (DateTime.Compare((DateTime)interest.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayStartOfCurrentYear) < 0)
                    {
                        throw new GARRERIAException(null, "DATE_LESS_THAN_START_OF_YEAR", interest.TableName, "TRAN_DATE", 0);
                    }
                    if (DateTime.Compare((DateTime)interest.DataTable.Rows[0]["tran_date"], GARRERIAMain.DayEndOfCurrentYear) > 0)
                    {
                        throw new GARRERIAException(null, "DATE_GREATER_THAN_END_OF_YEAR", interest.TableName, "TRAN_DATE", 0);
                    }
                    if (interest.DataTable.Rows[0][TranNoField].ToString() == string.Empty)
                    {
                        throw new GARRERIAException(null, "TRAN_NO_EMPTY", interest.TableName, "TRAN_NO", 0);
                    }
                }
            }
        }
        /// <summary>
        /// Does nothing when the ALLOW_DUPLICATE_TRAN_NO config is true. Otherwise it looks for any
        /// other record (pr_key differs) in the header's table with the same organization,
        /// transaction id and number, dated within the current year. `ExecuteScalar` returns null
        /// when no row matches, and either null or DBNull means no duplicate.
        /// </summary>
        public override void CheckDuplicateTranNo()
        {
            if (interest.DataTable.Rows.Count > 0)
            {
                if (interest.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!(bool)this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                    {
                        DataRow row = interest.DataTable.Rows[0];

                        string sql;
                        // The organization, id, number and key are bound as parameters. The year
                        // bounds are written into the SQL text through `Functions.ParseDate`.
                        sql = "select top 1 pr_key from " + interest.TableName +
                            " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
                            " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                            " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
                            " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") +
                            " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                            " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                        DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                        GARRERIAMain.DbMain.AddInParameter(objCommand, "organization_id", System.Data.DbType.String, row["organization_id"]);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, "tran_id", System.Data.DbType.String, row["tran_id"]);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, "tran_no", System.Data.DbType.String, row["tran_no"]);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, "pr_key", System.Data.DbType.Guid, row["pr_key"]);
                        object duplicateKey = GARRERIAMain.DbMain.ExecuteScalar(objCommand);
                        if (duplicateKey != null)
                        {
                            if (duplicateKey != DBNull.Value)
                            {
                                throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", interest.TableName, "TRAN_NO", 0, ":" + row["tran_no"].ToString().Trim());
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same query as `CheckDuplicateTranNo()`, except that it tests the given `tranno` in place
        /// of the row's TRAN_NO and reports `tranno` in the error.
        /// </summary>
        public override void CheckDuplicateTranNo(string tranno)
        {
            if (interest.DataTable.Rows.Count > 0)
            {
                if (interest.DataTable.Rows[0].RowState != DataRowState.Deleted)
                {
                    if (!(bool)this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                    {
                        DataRow row = interest.DataTable.Rows[0];

                        string sql;
                        sql = "select top 1 pr_key from " + interest.TableName +
                            " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id") +
                            " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id") +
                            " and tran_no=" + GARRERIAMain.BuildParameterName("tran_no") +
                            " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key") +
                            " AND TRAN_DATE >= " + Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear) +
                            " AND TRAN_DATE <= " + Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                        DbCommand objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                        GARRERIAMain.DbMain.AddInParameter(objCommand, "organization_id", System.Data.DbType.String, row["organization_id"]);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, "tran_id", System.Data.DbType.String, row["tran_id"]);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, "tran_no", System.Data.DbType.String, tranno);
                        GARRERIAMain.DbMain.AddInParameter(objCommand, "pr_key", System.Data.DbType.Guid, row["pr_key"]);
                        object duplicateKey = GARRERIAMain.DbMain.ExecuteScalar(objCommand);
                        if (duplicateKey != null)
                        {
                            if (duplicateKey != DBNull.Value)
                            {
                                throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", interest.TableName, "TRAN_NO", 0, ":" + tranno);
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// No default values are registered; this runs from the constructor and from
        /// `ChangeTranId`.
        /// </summary>
        public override void RegisterDefaultValues()
        {
            DefaultHashTable.Clear();
        }
        /// <summary>
        /// Both steps run inside the caller's transaction: the ledger is written first, then the
        /// action is logged.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
		
            CreateLedger(tran);
            DoLogging();
			
		}
        /// <summary>
        /// Only when `IsLogging` is set, this writes TRAN_ID, TRAN_DATE and TRAN_NO joined by
        /// commas. An Added header logs ADD, and any other row that `IsValidRow` accepts logs EDIT.
        /// A rejected row logs DELETE from the Original version, because a deleted DataRow keeps
        /// only that version.
        /// </summary>
        private void DoLogging()
        {
            if (IsLogging)
            {
              
                if (interest.DataTable.Rows.Count > 0)
                {
                    DataRow row = interest.DataTable.Rows[0];
                    if (interest.IsValidRow(row))
                    {
                        if (row.RowState == DataRowState.Added)
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.ADD, row["TRAN_ID"]?.ToString() + "," + row["TRAN_DATE"]?.ToString() + "," + row["TRAN_NO"]?.ToString());
                        }
                        else
                        {
                            Logging.Log(this.GARRERIAMain, ActionType.EDIT, row["TRAN_ID"]?.ToString() + "," + row["TRAN_DATE"]?.ToString() + "," + row["TRAN_NO"]?.ToString());
                        }

                    }
                    else
                    {
                        
                        Logging.Log(this.GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original]?.ToString() + "," + row["TRAN_DATE", DataRowVersion.Original]?.ToString() + "," + row["TRAN_NO", DataRowVersion.Original]?.ToString());
                    }
                    

                }
            }
        }

        /// <summary>
        /// Needs the header row to exist, since `Rows[0]` throws on an empty table. For a live
        /// header, each non-deleted detail row yields one debit and one credit entry with the same
        /// amounts and swapped contra accounts; two detail rows give four entries. A deleted header
        /// only removes the entries already stored, using its original id and key.
        /// </summary>
        private void CreateLedger(DbTransaction tran)
        {
            DataRow row = interest.DataTable.Rows[0];
            if (row.RowState != DataRowState.Deleted)
            {
               


                LedgerManager ledger = new LedgerManager(base.GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], this.DataLog, DataSet.Tables["DM_ACCOUNT"]);
                
                // The extra rate depends only on the header date, so it is fetched once for every
                // detail row.
                decimal exchangeRateExtra = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)(row["TRAN_DATE"]));
                foreach (DataRow childRow in interest_detail.DataTable.Rows)
                {
                    if (childRow.RowState != DataRowState.Deleted)
                    {
                        LedgerObject ledgerObject = new LedgerObject();
                        ledgerObject.Pr_Key = (Guid)row["pr_key"];
                        ledgerObject.Pr_Key_Detail = (Guid)childRow["pr_key"];
                        ledgerObject.Tran_ID = (string)row["Tran_ID"];
                        ledgerObject.Tran_Date = (DateTime)row["Tran_Date"];
                        ledgerObject.Tran_No = (string)row["Tran_No"];
                        // These direct string casts need Comments, Description, Description_Uls,
                        // Currency_ID, Pr_Detail_ID and both account ids to be non-null, since
                        // casting DBNull to string throws.
                        ledgerObject.Comments = (string)row["Comments"];
                        ledgerObject.Description = (string)childRow["Description"];
                        ledgerObject.Description_Uls = (string)childRow["Description_Uls"];
                        

                        ledgerObject.Currency_ID = (string)row["Currency_ID"];
                        ledgerObject.Exchange_Rate = (decimal)row["Exchange_Rate"];

                        ledgerObject.Pr_Detail_ID=(string)row["Pr_Detail_ID"];


                        ledgerObject.Amount = (decimal)childRow["AMOUNT"];
                        ledgerObject.Amount_Orig = (decimal)childRow["AMOUNT_ORIG"];
                        // The extra amount is derived from the header currency, both amounts of
                        // the detail row and the date's extra rate.
                        ledgerObject.Amount_Extra = Functions.GetAmountExtra(GARRERIAMain, (string)row["Currency_ID"], childRow["AMOUNT_ORIG"], childRow["AMOUNT"], exchangeRateExtra);

                        ledgerObject.Debit_Credit = DebitCredit.DEB;
                        ledgerObject.Account_ID = (string)row["ACCOUNT_ID_DEBIT"];
                        ledgerObject.Account_ID_Contra = (string)row["ACCOUNT_ID_CREDIT"];

                        // A copy is added because the same object is then switched to the credit
                        // side; adding the object itself would let that change reach the stored
                        // debit entry.
                        ledger.Add(ledgerObject.Copy());
                        ledgerObject.Debit_Credit = DebitCredit.CRD;
                        ledgerObject.Account_ID = (string)row["ACCOUNT_ID_CREDIT"];
                        ledgerObject.Account_ID_Contra = (string)row["ACCOUNT_ID_DEBIT"];

                        ledger.Add(ledgerObject.Copy());
                    }
                }
                // A header that was already saved has earlier entries; removing them before
                // `Update` makes an edit replace the posting rather than add to it. A newly Added
                // header has nothing to remove.
                if (row.RowState != DataRowState.Added) ledger.RemoveAll((string)row["Tran_ID"], row["pr_key"], tran);

                ledger.Update(tran);
                
            }
            else
            {
                LedgerManager payableLedger = new LedgerManager(base.GARRERIAMain, DataSet.Tables["DM_ORGANIZATION"], this.DataLog, DataSet.Tables["DM_ACCOUNT"]);
                
                payableLedger.RemoveAll((string)row["Tran_ID", DataRowVersion.Original], row["pr_key", DataRowVersion.Original], tran);
            }
        }
        /// <summary>
        /// Delegates empty-row cleanup to the detail object.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            interest_detail.RemoveEmptyRows();
        }

        /// <summary>
        /// Returns the rate for `currencyid` on the header TRAN_DATE when detail row `pos` is
        /// valid; otherwise it returns 1 as a boxed int, not a decimal.
        /// </summary>
        public object GetExchangeRate(string currencyid, int pos)
        {
            if (ObjectList[1].IsValidRow(pos))
            {
                DateTime tranDate = (DateTime)ObjectList[0].GetValue("TRAN_DATE");
                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, tranDate);
            }
            return 1;
        }

        /// <summary>
        /// Returns null when header row 0 is not valid.
        /// </summary>
        public string GetCurrency()
        {
            if (interest.IsValidRow(0))
            {
                return interest.DataTable.Rows[0]["CURRENCY_ID"].ToString();
            }
            return null;
        }

        /// <summary>
        /// Same chaining as `ColumnValueChanged(row, fieldName)`, but it always reads the live
        /// formula table, never copies AMOUNT_ORIG into AMOUNT, and rewrites formulas more fully.
        /// Dots are stripped, colons become dots, and SYSTEM.INT32 is restored to the type name's
        /// casing. For example, CONVERT(.NUM_DAYS., SYSTEM:INT32) becomes CONVERT(NUM_DAYS,
        /// System.Int32).
        /// </summary>
        public void ColumnValueChanged1(DataRow row, string fieldName)
        {
            if (interest.DataTable.Rows.Count == 0) return;

            ArrayList arr = new ArrayList();
            foreach (DataRowView drv in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                arr.Add(drv["FIELD_ID"].ToString().Trim());
                DataColumn col = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));

                interest_detail.DataTable.Columns.Add(col);

                
                SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                row.EndEdit();
                interest_detail.DataTable.Columns.Remove(col);
            }
            foreach (object field in arr)
            {
                ColumnValueChanged1(row, field.ToString());
            }
        }

        /// <summary>
        /// For every formula that mentions `fieldName`, the temporary CALCULATION column is added
        /// once and evaluated on each non-deleted detail row. Deleted rows are skipped because
        /// their current values cannot be read. Each recomputed field is then fed back in across
        /// all rows.
        /// </summary>
        public void ColumnValueChanged1(string fieldName)
        {
            if (interest.DataTable.Rows.Count == 0) return;

            ArrayList arr = new ArrayList();
            foreach (DataRowView drv in new DataView(DataSet.Tables["SYS_TRAN_CALCULATION"], "FORMULA LIKE '*." + fieldName.ToUpper().Trim() + ".*'", string.Empty, DataViewRowState.CurrentRows))
            {
                arr.Add(drv["FIELD_ID"].ToString().Trim());
                DataColumn col = new DataColumn("CALCULATION", System.Type.GetType("System.Decimal"), drv["formula"].ToString().Replace(".", string.Empty).Replace(":", ".").Replace("SYSTEM.INT32", "System.Int32"));
                interest_detail.DataTable.Columns.Add(col);
                foreach (DataRow row in interest_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, drv["FIELD_ID"].ToString().Trim(), row["calculation"]);
                        row.EndEdit();
                    }
                }
                interest_detail.DataTable.Columns.Remove(col);
            }
            foreach (object field in arr)
            {
                ColumnValueChanged1(field.ToString());
            }
        }
        /// <summary>
        /// In the main currency, sets AMOUNT_ORIG to AMOUNT, rounded to DECIMAL_AMOUNT_ORIG places,
        /// on each non-deleted detail row. In any other currency it changes nothing.
        /// </summary>
        public void ColumnValueChanged1()
        {
            if (interest.DataTable.Rows.Count == 0) return;

            string currencyid = interest.GetValue("CURRENCY_ID").ToString();
            if (currencyid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                foreach (DataRow row in interest_detail.DataTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                    }
                }
            }
        }

        /// <summary>
        /// Single-row form of the parameterless `ColumnValueChanged1`.
        /// </summary>
        public void ColumnValueChanged1(DataRow row)
        {
            if (interest.DataTable.Rows.Count == 0) return;
            string currencyid = interest.GetValue("CURRENCY_ID").ToString();
            if (currencyid == GARRERIAMain.SystemVars.GetSystemVar("MAIN_CURRENCY").ToString())
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    SetFieldValue(row, "AMOUNT_ORIG", row["AMOUNT"]);
                }

            }
        }
        /// <summary>
        /// Uses the header's own currency and date; returns boxed int 1 when there is no header or
        /// it is deleted.
        /// </summary>
        public object GetExchangeRate()
        {
            if (ObjectList[0].DataTable.Rows.Count > 0 && ObjectList[0].DataTable.Rows[0].RowState != DataRowState.Deleted)
            {
                string currencyid = ObjectList[0].DataTable.Rows[0]["CURRENCY_ID"].ToString();
                DateTime tranDate= (DateTime)ObjectList[0].DataTable.Rows[0]["TRAN_DATE"];
                return Dm_Exchange_Rate.GetExchangeRate(GARRERIAMain, currencyid, tranDate);

            }
            return 1;
        }
        /// <summary>
        /// Rebuilds the detail rows from the outstanding debts for the header's party and account,
        /// up to the header TRAN_DATE. Needs a valid header with TRAN_DATE, PR_DETAIL_ID,
        /// ACCOUNT_ID and CURRENCY_ID. `FilterString` and `DataPeriod` must be set before
        /// `ProcessData`, which reads them.
        /// </summary>
        public void GetData()
        {
            if (interest.IsValidRow(0))
            {
                DateTime fromDate = GARRERIAMain.DayStartOfCurrentYear;
                DateTime toasofDate = (DateTime)interest.GetValue("TRAN_DATE");
                string prdetailid = interest.GetValue("PR_DETAIL_ID").ToString();
                string accountid = interest.GetValue("ACCOUNT_ID").ToString();
                string currencyid = interest.GetValue("CURRENCY_ID").ToString();
                // Quotes in the ids are doubled, so each id stays one SQL literal; the N prefix
                // marks the literals as Unicode.
                FilterString="PR_DETAIL_ID=N'"+prdetailid.Replace("'", "''")+"' AND ACCOUNT_ID=N'"+accountid.Replace("'", "''")+"'";
                
                DataPeriod = new ReportPeriod(string.Empty, this.GARRERIAMain.DayStartOfFirstYear, fromDate, toasofDate, this.GARRERIAMain.DayStartOfCurrentYear);
                // TMP and TMPSUM from an earlier run are dropped first. `ProcessData` adds
                // TRAN_KEY and the amount columns to TMP, and adding a column name that already
                // exists throws `DuplicateNameException`.
                if (DataSet.Tables["TMP"] != null) DataSet.Tables.Remove("TMP");
                if (DataSet.Tables["TMPSUM"] != null) DataSet.Tables.Remove("TMPSUM");
                ProcessData("TMP");
                // Groups TMP into TMPSUM by the listed key columns (TRAN_KEY first), with the
                // BEGIN, PS and REMAIN amount columns as the values.
                Functions.GroupTable(DataSet, "TMP", "TMPSUM", "TRAN_KEY,ACCOUNT_ID,PR_DETAIL_ID, SALE_TRAN_ID,SALE_TRAN_DATE,SALE_TRAN_NO,SALE_VAT_TRAN_NO,SALE_PAYMENT_DATE,SALE_CURRENCY_ID,COMMENTS", "BEGIN_AMOUNT,BEGIN_AMOUNT_ORIG,BEGIN_AMOUNT_EXTRA,PS_AMOUNT,PS_AMOUNT_ORIG,PS_AMOUNT_EXTRA,REMAIN_AMOUNT,REMAIN_AMOUNT_ORIG,REMAIN_AMOUNT_EXTRA");
                DataTable dttmpsum = DataSet.Tables["TMPSUM"];
                foreach (DataRow row in dttmpsum.Rows)
                {
                    // Among the source rows of one document, the row with the latest
                    // TRAN_DATE supplies the TRAN_DATE. Debt-only rows have a null
                    // TRAN_DATE there, which sorts after every payment date.
                    DataView dv = new DataView(DataSet.Tables["TMP"],"TRAN_KEY='"+row["TRAN_KEY"]?.ToString()+"'",
                        "TRAN_DATE DESC",DataViewRowState.CurrentRows);

                    if (dv.Count > 0)
                    {
                        row["tran_date"] = dv[0]["TRAN_DATE"];
                        row.EndEdit();
                    }


                }
                // All current detail rows are deleted, and one new row is added for each grouped
                // document in the header's currency; documents in other currencies are skipped.
                interest_detail.DeleteAll();
                foreach (DataRow row in dttmpsum.Rows)
                {
                    if (row["SALE_CURRENCY_ID"].ToString() == currencyid)
                    {
                        DataRow nrow = this.AddNewDetail(1);
                        nrow["DESCRIPTION"] = row["COMMENTS"];
                        nrow["TRAN_NO_ORIG"] = row["SALE_TRAN_NO"];

                        nrow["VAT_TRAN_NO_ORIG"] =row["SALE_VAT_TRAN_NO"];
                        nrow["DEBT_DATE"] = row["SALE_TRAN_DATE"];
                        // A document's TMP rows share SALE_TRAN_DATE through TRAN_KEY, so the
                        // whole group falls on either the BEGIN side or the PS side. For example,
                        // BEGIN 0 and PS 1500 give 1500. Payment rows carry a zero
                        // SALE_AMOUNT_ORIG, so this sum does not subtract payments.
                        nrow["DEBT_AMOUNT_ORIG"] = (decimal)(row["BEGIN_AMOUNT_ORIG"]) + (decimal)(row["PS_AMOUNT_ORIG"]);

                        // The cast needs a non-null SALE_PAYMENT_DATE.
                        nrow["EXPIRY_DATE"] = (System.DateTime)row["SALE_PAYMENT_DATE"];
                        nrow["UNPAID_AMOUNT_ORIG"] =(decimal)(row["BEGIN_AMOUNT_ORIG"]) + (decimal)(row["PS_AMOUNT_ORIG"]);
                        // Without any payment, interest runs to the as-of date; otherwise
                        // INTEREST_DATE takes the latest TRAN_DATE set on the group above.
                        if ((decimal)row["PAYMENT_AMOUNT_ORIG"] == 0)
                        {
                            nrow["INTEREST_DATE"] =toasofDate;
                        }
                        else
                        {
                            nrow["INTEREST_DATE"] = row["TRAN_DATE"];
                        }
                        // Counts days from 30 days after the sale date up to the as-of date,
                        // ignoring time of day. A document 45 days old gives 15; one 20 days old
                        // gives -10. This basis differs from `CalculateNumDays`.
                        nrow["NUM_DAYS"] = (toasofDate.Date - ((System.DateTime)row["SALE_TRAN_DATE"]).AddDays(30).Date).Days;
                        // Rate and amounts start at zero.
                        nrow["INTEREST_RATE"] = 0;
                        nrow["AMOUNT_ORIG"] = 0;
                        nrow["AMOUNT"] = 0;
                        nrow.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// Adds two boolean configs: automatic numbering on and duplicate numbers off. The off
        /// setting makes `CheckDuplicateTranNo` run its query.
        /// </summary>
        protected override void InsertDefaultConfigs()
        {
            InsertConfigValue("AUTO_TRAN_NO", "BOOLEAN", true);
            InsertConfigValue("ALLOW_DUPLICATE_TRAN_NO", "BOOLEAN", false);
        }

        /// <summary>
        /// Day count from EXPIRY_DATE to INTEREST_DATE with time of day dropped: 12 days apart
        /// gives 12, and an INTEREST_DATE before the expiry gives a negative count. Both columns
        /// must hold non-null dates.
        /// </summary>
        public void CalculateNumDays(DataRow row)
        {
            row["NUM_DAYS"] = (((DateTime)row["INTEREST_DATE"]).Date - ((DateTime)row["EXPIRY_DATE"]).Date).Days;
            row.EndEdit();
        }

        /// <summary>
        /// Loads four query results into one table: sale debts, payments against sales, voucher
        /// debts and payments tied to voucher lines. A debt row has zero payment columns, and a
        /// payment row has zero sale columns, so a document's rows sum to its balance. It then adds
        /// TRAN_KEY and the REMAIN, BEGIN and PS columns. It needs `FilterString` and `DataPeriod`
        /// set by `GetData`.
        /// </summary>
        public void ProcessData(string tablename)
        {
            string sql;
            DbCommand objCommand;
            // When PR_DETAIL_BY_ITEM is off, sale debts are grouped per document. The other branch
            // adds SALE_DETAIL.ITEM_ID to the grouping and keeps it as SALE_ITEM_ID.
            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"))
            {
                // `SUM(LEDGER.AMOUNT*0)` yields a zero of the amount type in each group, so these
                // debt rows have the same payment columns as the payment queries. TRAN_DATE comes
                // from SALE.PAYMENT_DATE here, but the code below nulls it because TRAN_ID is
                // empty.
                sql = "select LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID, '00000000-0000-0000-0000-000000000000' AS PAYMENT_PR_KEY, '' AS PAYMENT_TRAN_ID, SALE.PR_KEY AS SALE_PR_KEY, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE, SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE, SALE.CURRENCY_ID AS SALE_CURRENCY_ID, '' as SALE_ITEM_ID,SALE.COMMENTS, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, '' AS TRAN_ID, '' AS TRAN_NO,SALE.PAYMENT_DATE AS TRAN_DATE, '' AS CURRENCY_ID,  SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_ORIG,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_EXTRA,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_EQUIVALENT,SUM(LEDGER.AMOUNT*0) AS ADJUSTED_AMOUNT,SUM(LEDGER.AMOUNT*0) AS ADJUSTED_AMOUNT_EXTRA from SALE, SALE_DETAIL, LEDGER WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY   AND SALE.TRAN_ID=LEDGER.TRAN_ID AND SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
               "  AND LEDGER.DEBIT_CREDIT = 'DEB' AND " + FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID") + " and SALE.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd)
               + " group by LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID,SALE.PR_KEY,SALE.TRAN_ID,SALE.TRAN_NO, SALE.TRAN_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE.VAT_TRAN_NO,SALE.PAYMENT_DATE,SALE.COMMENTS";

                objCommand = GARRERIAMain.DbMain.GetSqlStringCommand (sql);
                GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, tablename);
            }
            else
            {
                sql = "select LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID, '00000000-0000-0000-0000-000000000000' AS PAYMENT_PR_KEY, '' AS PAYMENT_TRAN_ID, SALE.PR_KEY AS SALE_PR_KEY, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE, SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE, SALE.CURRENCY_ID AS SALE_CURRENCY_ID, SALE_DETAIL.ITEM_ID AS SALE_ITEM_ID,SALE.COMMENTS, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, '' AS TRAN_ID, '' AS TRAN_NO,SALE.PAYMENT_DATE AS TRAN_DATE, '' AS CURRENCY_ID,  SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_ORIG,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_EXTRA,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_EQUIVALENT,SUM(LEDGER.AMOUNT*0) AS ADJUSTED_AMOUNT,SUM(LEDGER.AMOUNT*0) AS ADJUSTED_AMOUNT_EXTRA from SALE, SALE_DETAIL, LEDGER WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY   AND SALE.TRAN_ID=LEDGER.TRAN_ID AND SALE_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
               "  AND LEDGER.DEBIT_CREDIT = 'DEB' AND " + FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID") + " and SALE.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd)
               + " group by LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID,SALE.PR_KEY,SALE.TRAN_ID,SALE.TRAN_NO, SALE.TRAN_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE.VAT_TRAN_NO,SALE.PAYMENT_DATE,SALE.COMMENTS,SALE_DETAIL.ITEM_ID";

                objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, tablename);
            }
            // Payment rows: SALE_PAYMENT links a sale (FR_KEY) to the credit ledger line of the
            // paying transaction (PR_KEY_PAYMENT). LEDGER_A first sums ledger amounts per line
            // key, and only IS_BALANCE=0 links count. Both the payment date and the sale date must
            // be on or before `DayEnd`.
            sql = "select LEDGER_A.ACCOUNT_ID, LEDGER_A.PR_DETAIL_ID, LEDGER_A.PR_KEY AS PAYMENT_PR_KEY, LEDGER_A.TRAN_ID AS PAYMENT_TRAN_ID, SALE.PR_KEY AS SALE_PR_KEY, SALE.TRAN_ID AS SALE_TRAN_ID, SALE.TRAN_NO AS SALE_TRAN_NO, SALE.TRAN_DATE AS SALE_TRAN_DATE, SALE.VAT_TRAN_NO AS SALE_VAT_TRAN_NO, SALE.PAYMENT_DATE AS SALE_PAYMENT_DATE, SALE.CURRENCY_ID AS SALE_CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID, SALE.COMMENTS, SUM(LEDGER_A.AMOUNT * 0) AS SALE_AMOUNT, SUM(LEDGER_A.AMOUNT_ORIG * 0) AS SALE_AMOUNT_ORIG,SUM(LEDGER_A.AMOUNT_EXTRA * 0) AS SALE_AMOUNT_EXTRA, LEDGER_A.TRAN_ID, LEDGER_A.TRAN_NO,LEDGER_A.TRAN_DATE, LEDGER_A.CURRENCY_ID,  SUM(SALE_PAYMENT.PAYMENT_AMOUNT) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_ORIG) AS PAYMENT_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA) AS PAYMENT_AMOUNT_EXTRA,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT) AS PAYMENT_AMOUNT_EQUIVALENT,SUM(SALE_PAYMENT.ADJUSTED_AMOUNT) AS ADJUSTED_AMOUNT,SUM(SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS ADJUSTED_AMOUNT_EXTRA  from SALE, SALE_PAYMENT, " +
                "(SELECT CURRENCY_ID,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,PR_DETAIL_ID,ACCOUNT_ID,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_ORIG) AS AMOUNT_ORIG,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA,TRAN_ID,TRAN_NO,TRAN_DATE FROM LEDGER GROUP BY CURRENCY_ID,DEBIT_CREDIT,PR_KEY,PR_KEY_DETAIL,ACCOUNT_ID,PR_DETAIL_ID,TRAN_ID,TRAN_DATE,TRAN_NO)  LEDGER_A WHERE SALE.PR_KEY=SALE_PAYMENT.FR_KEY   " +
              " AND SALE_PAYMENT.TRAN_ID=LEDGER_A.TRAN_ID AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER_A.PR_KEY_DETAIL " +
               " AND LEDGER_A.DEBIT_CREDIT = 'CRD' AND  SALE_PAYMENT.IS_BALANCE=0 AND " + FilterString.Replace("ACCOUNT_ID", "LEDGER_A.ACCOUNT_ID").Replace("PR_DETAIL_ID", "LEDGER_A.PR_DETAIL_ID") + " and LEDGER_A.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd)
                + " and SALE.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd) +
                " group by LEDGER_A.ACCOUNT_ID, LEDGER_A.PR_DETAIL_ID,SALE.PR_KEY,SALE.TRAN_ID,SALE.TRAN_NO, SALE.TRAN_DATE, SALE.VAT_TRAN_NO,SALE.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,SALE.VAT_TRAN_NO,SALE.PAYMENT_DATE,SALE.COMMENTS,  LEDGER_A.TRAN_ID, LEDGER_A.TRAN_NO,LEDGER_A.TRAN_DATE, LEDGER_A.CURRENCY_ID,LEDGER_A.PR_KEY,LEDGER_A.TRAN_ID";

            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, tablename);

            // Voucher debts are shaped like sale debts. The voucher date stands in for sale date
            // and payment date, and the VAT number and item are empty.
            sql = "select LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID, '00000000-0000-0000-0000-000000000000' AS PAYMENT_PR_KEY, '' AS PAYMENT_TRAN_ID, VOUCHER.PR_KEY AS SALE_PR_KEY, VOUCHER.TRAN_ID AS SALE_TRAN_ID, VOUCHER.TRAN_NO AS SALE_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_TRAN_DATE, '' AS SALE_VAT_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_PAYMENT_DATE, VOUCHER_DETAIL.CURRENCY_ID AS SALE_CURRENCY_ID, '' AS SALE_ITEM_ID, VOUCHER.COMMENTS, SUM(LEDGER.AMOUNT) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA) AS SALE_AMOUNT_EXTRA, '' AS TRAN_ID, '' AS TRAN_NO,VOUCHER.TRAN_DATE AS TRAN_DATE, '' AS CURRENCY_ID,  SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_ORIG,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_EXTRA,SUM(LEDGER.AMOUNT*0) AS PAYMENT_AMOUNT_EQUIVALENT,SUM(LEDGER.AMOUNT*0) AS ADJUSTED_AMOUNT,SUM(LEDGER.AMOUNT*0) AS ADJUSTED_AMOUNT_EXTRA from VOUCHER, VOUCHER_DETAIL, LEDGER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY   AND VOUCHER.TRAN_ID=LEDGER.TRAN_ID AND VOUCHER_DETAIL.PR_KEY=LEDGER.PR_KEY_DETAIL " +
               "  AND LEDGER.DEBIT_CREDIT = 'DEB' AND " + FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID") + " and VOUCHER.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd)
               + " group by LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID,VOUCHER.PR_KEY,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO, VOUCHER.TRAN_DATE,VOUCHER_DETAIL.CURRENCY_ID,VOUCHER.TRAN_DATE,VOUCHER.COMMENTS";

            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, tablename);



            // Payments tied to voucher lines use IS_BALANCE=1. The filter is applied twice: to the
            // ledger credit line, and to the voucher line's debit account and debit party.
            sql = "select LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID, VOUCHER.PR_KEY AS SALE_PR_KEY, VOUCHER.TRAN_ID AS SALE_TRAN_ID, VOUCHER.TRAN_NO AS SALE_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_TRAN_DATE, '' AS SALE_VAT_TRAN_NO, VOUCHER.TRAN_DATE AS SALE_PAYMENT_DATE, VOUCHER_DETAIL.CURRENCY_ID AS SALE_CURRENCY_ID, SALE_PAYMENT.SALE_ITEM_ID,VOUCHER.COMMENTS, SUM(LEDGER.AMOUNT * 0) AS SALE_AMOUNT, SUM(LEDGER.AMOUNT_ORIG * 0) AS SALE_AMOUNT_ORIG,SUM(LEDGER.AMOUNT_EXTRA * 0) AS SALE_AMOUNT_EXTRA, LEDGER.TRAN_ID, LEDGER.TRAN_NO,LEDGER.TRAN_DATE, LEDGER.CURRENCY_ID,  SUM(SALE_PAYMENT.PAYMENT_AMOUNT) AS PAYMENT_AMOUNT,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_ORIG) AS PAYMENT_AMOUNT_ORIG,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EXTRA) AS PAYMENT_AMOUNT_EXTRA,SUM(SALE_PAYMENT.PAYMENT_AMOUNT_EQUIVALENT) AS PAYMENT_AMOUNT_EQUIVALENT,SUM(SALE_PAYMENT.ADJUSTED_AMOUNT) AS ADJUSTED_AMOUNT,SUM(SALE_PAYMENT.ADJUSTED_AMOUNT_EXTRA) AS ADJUSTED_AMOUNT_EXTRA  from VOUCHER, VOUCHER_DETAIL, SALE_PAYMENT, LEDGER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY AND VOUCHER_DETAIL.PR_KEY=SALE_PAYMENT.FR_KEY   AND SALE_PAYMENT.TRAN_ID=LEDGER.TRAN_ID AND SALE_PAYMENT.PR_KEY_PAYMENT=LEDGER.PR_KEY_DETAIL  " +
               " AND LEDGER.DEBIT_CREDIT = 'CRD' AND  SALE_PAYMENT.IS_BALANCE=1 AND " + FilterString.Replace("ACCOUNT_ID", "LEDGER.ACCOUNT_ID").Replace("PR_DETAIL_ID", "LEDGER.PR_DETAIL_ID")
               + " AND " + FilterString.Replace("ACCOUNT_ID", "VOUCHER_DETAIL.ACCOUNT_ID_DEBIT").Replace("PR_DETAIL_ID", "VOUCHER_DETAIL.PR_DETAIL_ID_DEBIT") + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd) +
                " and VOUCHER.TRAN_DATE <= " + Functions.ParseDate(DataPeriod.DayEnd) +
            " group by LEDGER.ACCOUNT_ID, LEDGER.PR_DETAIL_ID,VOUCHER.PR_KEY,VOUCHER.TRAN_ID,VOUCHER.TRAN_NO, VOUCHER.TRAN_DATE,VOUCHER_DETAIL.CURRENCY_ID,SALE_PAYMENT.SALE_ITEM_ID,VOUCHER.TRAN_DATE,VOUCHER.COMMENTS,  LEDGER.TRAN_ID, LEDGER.TRAN_NO,LEDGER.TRAN_DATE, LEDGER.CURRENCY_ID";

            objCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.LoadDataSet(objCommand, DataSet, tablename);

            DataColumn col;
            // Without per-item tracking, every row gets an empty SALE_ITEM_ID, the same value the
            // debt queries select, whatever the payment queries returned.
            if (!(bool)GARRERIAMain.SystemVars.GetSystemVar("PR_DETAIL_BY_ITEM"))
            {
                foreach (DataRow row in DataSet.Tables[tablename].Rows)
                {

                    row["SALE_ITEM_ID"] = string.Empty;

                }
            }
            // TRAN_KEY identifies one document as zero-padded sale date, id and number; a sale on
            // day 7 of month 3 gives "<year>/03/07_<SALE_TRAN_ID>_<SALE_TRAN_NO>". Padding keeps
            // string order equal to date order. `GetData` groups and matches rows on this key.
            col = new DataColumn("TRAN_KEY", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            DataSet.Tables[tablename].Columns.Add(col);
            foreach (DataRow row in DataSet.Tables[tablename].Rows)
            {
                DateTime saleTranDate = (DateTime)row["SALE_TRAN_DATE"] ;
                DateTime tranDate = (DateTime)row["TRAN_DATE"]  ;
                row["TRAN_KEY"] = saleTranDate.Year.ToString() + "/" + saleTranDate.Month.ToString().PadLeft(2, '0') + "/" + saleTranDate.Day.ToString().PadLeft(2, '0') + "_" + row["SALE_TRAN_ID"]?.ToString() + "_" + row["SALE_TRAN_NO"]?.ToString();
                // Debt rows have an empty TRAN_ID; nulling their TRAN_DATE leaves only payment
                // dates for `GetData` to pick from.
                if (row["TRAN_ID"].ToString() == string.Empty)
                    row["TRAN_DATE"] = DBNull.Value;
                row.EndEdit();
            }
            // The REMAIN columns get no default because each row's value is computed below.
            col =new DataColumn("REMAIN_AMOUNT", System.Type.GetType("System.Decimal"));
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("REMAIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("REMAIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            DataSet.Tables[tablename].Columns.Add(col);

            col = new DataColumn("BEGIN_AMOUNT", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("BEGIN_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("BEGIN_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[tablename].Columns.Add(col);

            col = new DataColumn("PS_TRAN_NO", System.Type.GetType("System.String"));
            col.DefaultValue = string.Empty;
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("PS_TRAN_DATE", System.Type.GetType("System.DateTime"));
            DataSet.Tables[tablename].Columns.Add(col);

            col = new DataColumn("PS_AMOUNT", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("PS_AMOUNT_ORIG", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[tablename].Columns.Add(col);
            col = new DataColumn("PS_AMOUNT_EXTRA", System.Type.GetType("System.Decimal"));
            col.DefaultValue = 0;
            DataSet.Tables[tablename].Columns.Add(col);



            // REMAIN is sale plus adjustment minus payment. For example, a debt row with SALE 1000
            // gives 1000, and a payment row with PAYMENT 400 gives -400, so the document's group
            // sums to 600. The ORIG variant leaves the adjustment out.
            foreach (DataRow row in DataSet.Tables[tablename].Rows)
            {
                row["REMAIN_AMOUNT"] = (decimal)row["SALE_AMOUNT"] + (decimal)row["ADJUSTED_AMOUNT"] - (decimal)row["PAYMENT_AMOUNT"];
                row["REMAIN_AMOUNT_ORIG"] = (decimal)row["SALE_AMOUNT_ORIG"] - (decimal)row["PAYMENT_AMOUNT_ORIG"];
                row["REMAIN_AMOUNT_EXTRA"] = (decimal)row["SALE_AMOUNT_EXTRA"] + (decimal)row["ADJUSTED_AMOUNT_EXTRA"] - (decimal)row["PAYMENT_AMOUNT_EXTRA"];
                // A document dated before `DataPeriod.DayStart` counts as a beginning balance;
                // otherwise its amount, number and date fill the PS columns. Payment rows have
                // zero sale amounts, so they add zeros on either side.
                if (DateTime.Compare((DateTime)row["SALE_TRAN_DATE"], DataPeriod.DayStart) < 0)
                {
                    row["BEGIN_AMOUNT"] = row["SALE_AMOUNT"];
                    row["BEGIN_AMOUNT_ORIG"] = row["SALE_AMOUNT_ORIG"];
                    row["BEGIN_AMOUNT_EXTRA"] = row["SALE_AMOUNT_EXTRA"];
                }
                else
                {
                    row["PS_AMOUNT"] = row["SALE_AMOUNT"];
                    row["PS_AMOUNT_ORIG"] = row["SALE_AMOUNT_ORIG"];
                    row["PS_AMOUNT_EXTRA"] = row["SALE_AMOUNT_EXTRA"];

                    row["PS_TRAN_NO"] = row["SALE_TRAN_NO"];
                    row["PS_TRAN_DATE"] = row["SALE_TRAN_DATE"];
                }

            }
            // Commits the added values, so every row of the table ends in the Unchanged state.
            DataSet.Tables[tablename].AcceptChanges();
        }
	}

}
