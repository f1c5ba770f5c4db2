/*
 * Maintains one fixed asset as a header row (asset), dated value lines (asset_detail) and
 * per-period depreciation rows (asset_dep), all in one shared DataSet beside the lookup tables
 * that LoadDm fills. The ColumnValueChanged overloads cascade edits to detail amounts into rates,
 * increases, remaining values and their _EXTRA counterparts, and a ColumnChanged handler reacts to
 * new effective dates. ChangeAsset and LiquidAsset book depreciation through
 * CalculateDepreciation, which starts from RemoveDepreciation, then close the open lines and
 * append successor lines; CancelChange reopens the earlier lines. The static UpdateDepreciation
 * rebuilds accumulated depreciation from ASSET_DEP totals.
 */
using System;
using System.Collections.Generic;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using System.Data;
using GARRERIA.Base.Forms;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Security;
using GARRERIA.ShareBusiness.Acc;

namespace GARRERIA.AccBusiness.Asset
{
    public class AssetManager : ManagerBase
    {
       
        /// <summary>
        /// The header object; every method below reads and writes it through row 0 or the row-less
        /// GetValue/SetValue, so one manager holds a single asset at a time.
        /// </summary>
        public Asset asset;
        /// <summary>
        /// Detail lines carry the asset's quantity, value and depreciation from EFFECTIVE_DATE
        /// onward; a line counts as open while END_DATE is null and LOCKED is 0, and ChangeAsset,
        /// LiquidAsset and UpdateData close lines by setting those columns.
        /// </summary>
        public Asset_Detail asset_detail;
        /// <summary>
        /// Depreciation rows point at a detail line through FR_KEY equal to that line's PR_KEY and
        /// hold DAY_START, DAY_END, AMOUNT and AMOUNT_EXTRA per period; unlike the other two
        /// objects it gets no LoadDefaultValue call, and its rows are loaded on demand by
        /// LoadDataByFrkey with the header's PR_KEY.
        /// </summary>
        public Asset_Dep asset_dep;

        /// <summary>
        /// The three objects are created on this.DataSet, so header, detail, depreciation and
        /// lookup tables all live in the same DataSet and can be read by each other's code.
        /// </summary>
        public AssetManager(GARRERIAMain ftsmain, string tran_id):base(ftsmain,tran_id)
        {
            this.IsOrganizationFilter = true;
            //Load các bảng danh mục cần thiết
            this.LoadDm();

            this.asset = new Asset(ftsmain, this.DataSet, TranId);
            asset.LoadDefaultValue(TranId);

            this.asset_detail = new Asset_Detail(ftsmain, this.DataSet, TranId);
            asset_detail.LoadDefaultValue(TranId);

            this.asset_dep = new Asset_Dep(ftsmain, this.DataSet, TranId);
            

            this.ObjectList.Add(this.asset);
            this.ObjectList.Add(this.asset_detail);
            this.ObjectList.Add(this.asset_dep);

            // These tell the base class which header columns hold the transaction date, number and
            // id; the duplicate checks below query asset_no and USE_DATE directly, matching the
            // first two.
            this.TranDateField = "use_date";
            this.TranNoField = "asset_no";
            this.TranIdField = "tran_id";

            // Depends on the LoadDm call above: DataSet.Tables["DM_ACCOUNT"] yields null if that
            // table has not been loaded, and both account lookups are built on it.
            RegisterDefaultValues();

            // Hooked on the detail table only, so changing EFFECTIVE_DATE on any detail line, from
            // the screen or from code, refreshes that line's exchange rate and _EXTRA amounts
            // through DataTable_ColumnChanged.
            this.asset_detail.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);

            // Same column list that LoadDm requests for DM_PR_DETAIL.
            this.PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER";

            
        }
       /// <summary>
       /// Each lookup is loaded only when its table is absent from the DataSet, so a second call
       /// keeps the copies already there; RefreshDm is the unconditional reload. Most filters keep
       /// ACTIVE=1 rows, and several add IS_PARENT=0 so only leaf entries are offered.
       /// </summary>
       public override void LoadDm()
        {            
            if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
            {
                // The filter 0=1 matches no row, so DM_PR_DETAIL gets its columns but starts
                // empty.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,CONTACT_PERSON,ADDRESS,TAX_FILE_NUMBER", "0=1");
            }
           
            if (this.DataSet.Tables.IndexOf("DM_EXPENSE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
            }
            if (this.DataSet.Tables.IndexOf("DM_FA_SOURCE") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_SOURCE", "FA_SOURCE_ID,FA_SOURCE_NAME", "ACTIVE=1");
            }
            
            if (this.DataSet.Tables.IndexOf("DM_FA_CLASS") < 0)
            {
                // The three account columns loaded here are the ones Fa_Class_Change copies onto
                // the header.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_CLASS", "FA_CLASS_ID,FA_CLASS_NAME,FA_ACCOUNT_ID,DEP_ACCOUNT_ID,EXPENSE_ACCOUNT_ID", "ACTIVE=1 and IS_PARENT=0");
            }
            if (this.DataSet.Tables.IndexOf("DM_FA_OPERATION") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_OPERATION", "FA_OPERATION_ID,FA_OPERATION_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_FA_STATUS") < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_STATUS", "FA_STATUS_ID,FA_STATUS_NAME", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
            {
                // Also the source of the FA_ACCOUNT_ID and DEP_ACCOUNT_ID lookups registered in
                // RegisterDefaultValues.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_ITEM,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
            }
            if (this.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_CURRENCY", "ACTIVE=1");
            }
            if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
            {
                GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_JOB", "ACTIVE=1 and IS_PARENT=0");
            }
            if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
            {
                // The filter 1=1 keeps every organization row, active or not.
                GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "1=1");
            }

            

            


        }
       /// <summary>
       /// Reloads the same lookups as LoadDm whether or not they are already present, except
       /// DM_PR_DETAIL, which is left as it stands.
       /// </summary>
       public override void RefreshDm()
       {
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_EXPENSE", "EXPENSE_ID,EXPENSE_NAME", "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_SOURCE", "FA_SOURCE_ID,FA_SOURCE_NAME", "ACTIVE=1");            
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_CLASS", "FA_CLASS_ID,FA_CLASS_NAME,FA_ACCOUNT_ID,DEP_ACCOUNT_ID,EXPENSE_ACCOUNT_ID", "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_OPERATION", "FA_OPERATION_ID,FA_OPERATION_NAME", "ACTIVE=1");            
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_FA_STATUS", "FA_STATUS_ID,FA_STATUS_NAME", "ACTIVE=1");            
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");            
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_CURRENCY", "ACTIVE=1");            
            GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "DM_JOB", "ACTIVE=1 and IS_PARENT=0");
            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "1=1");

            

       }
       /// <summary>
       /// Refreshes the _EXTRA amounts of every non-deleted detail line from its base-currency
       /// amounts and its own exchange_rate_extra via Functions.GetAmountExtra; deleted rows are
       /// skipped because reading their current values throws. CreateTransactionFromPurchase calls
       /// this after filling a new record.
       /// </summary>
       public void ColumnValueChanged()
       {
            foreach (DataRow row in this.asset_detail.DataTable.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    row["VALUE_ORIG_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["VALUE_ORIG"], row["VALUE_ORIG"], row["exchange_rate_extra"]);
                    row["VALUE_INCREASE_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["VALUE_INCREASE"], row["VALUE_INCREASE"], row["exchange_rate_extra"]);
                    row["VALUE_PREVIOUS_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["VALUE_PREVIOUS"], row["VALUE_PREVIOUS"], row["exchange_rate_extra"]);
                    row["DEP_VALUE_ORIG_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_ORIG"], row["DEP_VALUE_ORIG"], row["exchange_rate_extra"]);
                    row["DEP_VALUE_INCREASE_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_INCREASE"], row["DEP_VALUE_INCREASE"], row["exchange_rate_extra"]);
                    row["DEP_VALUE_CURRENT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_CURRENT"], row["DEP_VALUE_CURRENT"], row["exchange_rate_extra"]);
                    row["DEP_VALUE_PREVIOUS_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_PREVIOUS"], row["DEP_VALUE_PREVIOUS"], row["exchange_rate_extra"]);
                    row["DEP_VALUE_ACCU_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_ACCU"], row["DEP_VALUE_ACCU"], row["exchange_rate_extra"]);
                    row["DEP_RATE_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_RATE"], row["DEP_RATE"], row["exchange_rate_extra"]);
                    // The two remaining _EXTRA values are derived by subtraction from the _EXTRA
                    // values just written, not converted, so these lines must stay after the
                    // conversions; for example VALUE_ORIG_EXTRA 1000 and DEP_VALUE_CURRENT_EXTRA
                    // 300 give REMAIN_VALUE_CURRENT_EXTRA 700.
                    row["REMAIN_VALUE_ORIG_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_ORIG_EXTRA"];
                    row["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_CURRENT_EXTRA"];                       
                }
            }
       }
       /// <summary>
       /// Same refresh for a single line; the field-driven overloads end with this call, and
       /// DataTable_ColumnChanged uses it after setting a new exchange rate. A deleted row is left
       /// alone.
       /// </summary>
       public void ColumnValueChanged(DataRow row)
       {
           if (row.RowState != DataRowState.Deleted)
           {
               row["VALUE_ORIG_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["VALUE_ORIG"],row["VALUE_ORIG"], row["exchange_rate_extra"]);
               row["VALUE_INCREASE_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["VALUE_INCREASE"],row["VALUE_INCREASE"], row["exchange_rate_extra"]);
               row["VALUE_PREVIOUS_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["VALUE_PREVIOUS"],row["VALUE_PREVIOUS"], row["exchange_rate_extra"]);
               row["DEP_VALUE_ORIG_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_ORIG"],row["DEP_VALUE_ORIG"], row["exchange_rate_extra"]); 
               row["DEP_VALUE_INCREASE_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_INCREASE"],row["DEP_VALUE_INCREASE"], row["exchange_rate_extra"]); 
               row["DEP_VALUE_CURRENT_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_CURRENT"],row["DEP_VALUE_CURRENT"], row["exchange_rate_extra"]); 
               row["DEP_VALUE_PREVIOUS_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_PREVIOUS"],row["DEP_VALUE_PREVIOUS"], row["exchange_rate_extra"]); 
               row["DEP_VALUE_ACCU_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_VALUE_ACCU"],row["DEP_VALUE_ACCU"], row["exchange_rate_extra"]); 
               row["DEP_RATE_EXTRA"] = Functions.GetAmountExtra(GARRERIAMain, GARRERIAMain.MainCurrency, row["DEP_RATE"],row["DEP_RATE"], row["exchange_rate_extra"]);
               row["REMAIN_VALUE_ORIG_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_ORIG_EXTRA"];
               row["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_CURRENT_EXTRA"];
           }
       }
       /// <summary>
       /// Base rules run first. A header that is not deleted then goes through
       /// CheckDuplicateTranNo; a deleted header is refused while asset_dep still holds any rows,
       /// so an asset cannot be removed while depreciation rows are loaded for it. An empty header
       /// table passes both checks.
       /// </summary>
       public override void CheckBusinessRules()
       {
           base.CheckBusinessRules();

           if (asset.DataTable.Rows.Count > 0)
           {
               if (asset.DataTable.Rows[0].RowState != DataRowState.Deleted)
               {
                   CheckDuplicateTranNo();
               }
           }

           if (asset.DataTable.Rows.Count > 0)
           {
               if (asset.DataTable.Rows[0].RowState == DataRowState.Deleted)
               {
                   if (this.asset_dep.DataTable.Rows.Count > 0)
                   {
                       throw new GARRERIAException("MSG_FOLLOWING_DEPCIATION_EXISTS");
                   }
               }
           }
           
       }
       /// <summary>
       /// Skipped when the ALLOW_DUPLICATE_TRAN_NO setting is true. Otherwise it asks for any other
       /// header with the same organization_id, tran_id and asset_no whose USE_DATE lies between
       /// the start and end of the current year, and throws NOT_ALLOW_DUPLICATE_TRAN_NO with ":"
       /// and the trimmed number when one exists; a second asset numbered TS01 in the same
       /// organization and year is refused, while the same number in another year passes.
       /// </summary>
       public override void CheckDuplicateTranNo()
       {
           if (this.asset.DataTable.Rows.Count > 0)
           {
               if (this.asset.DataTable.Rows[0].RowState != DataRowState.Deleted)
               {
                   if (!(bool)this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                   {
                       DataRow row = this.asset.DataTable.Rows[0];

                       // The pr_key inequality keeps an edited record from matching itself; the
                       // year bounds go into the SQL text through ParseDate, while the other
                       // values are bound as parameters.
                       string strSql = "select top 1 pr_key from " + this.asset.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id")
                                                                                    + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id")
                                                                                    + " and asset_no=" + GARRERIAMain.BuildParameterName("asset_no")
                                                                                    + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key")
                                                                                    + " AND USE_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayStartOfCurrentYear)
                                                                                    + " AND USE_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                       DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, row["organization_id"]);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "asset_no", DbType.String, row["asset_no"]);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);
                       // ExecuteScalar yields null when no row matches, and DBNull is treated the
                       // same way, so only a real key triggers the exception.
                       object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                       if (duplicatePrKey != null && duplicatePrKey != System.DBNull.Value)
                       {
                           throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.asset.TableName, "TRAN_NO", 0, ":" + row["asset_no"].ToString().Trim());
                       }
                   }
               }
           }
       }
       /// <summary>
       /// Checks a candidate number passed in instead of the row's asset_no, with the other values
       /// still taken from header row 0; its lower date bound is DayStartOfOrigYear rather than
       /// DayStartOfCurrentYear, and the exception text carries the candidate untrimmed.
       /// </summary>
       public override void CheckDuplicateTranNo(string tranno)
       {
           if (this.asset.DataTable.Rows.Count > 0)
           {
               if (this.asset.DataTable.Rows[0].RowState != DataRowState.Deleted)
               {
                   if (!(bool)this.GetConfigValue("ALLOW_DUPLICATE_TRAN_NO"))
                   {
                       DataRow row = this.asset.DataTable.Rows[0];

                       string strSql = "select top 1 pr_key from " + this.asset.TableName + " where organization_id=" + GARRERIAMain.BuildParameterName("organization_id")
                                                                                    + " and tran_id= " + GARRERIAMain.BuildParameterName("tran_id")
                                                                                    + " and asset_no=" + GARRERIAMain.BuildParameterName("asset_no")
                                                                                    + " and pr_key <> " + GARRERIAMain.BuildParameterName("pr_key")
                                                                                    + " AND USE_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(this.GARRERIAMain.DayStartOfOrigYear)
                                                                                    + " AND USE_DATE <= " + GARRERIA.Base.Utilities.Functions.ParseDate(GARRERIAMain.DayEndOfCurrentYear);
                       DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, row["organization_id"]);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, row["tran_id"]);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "asset_no", DbType.String, tranno);
                       GARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, row["pr_key"]);
                       object duplicatePrKey = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                       if (duplicatePrKey != null && duplicatePrKey != System.DBNull.Value)
                       {
                           throw new GARRERIAException(null, "NOT_ALLOW_DUPLICATE_TRAN_NO", this.asset.TableName, "TRAN_NO", 0, ":" + tranno);
                       }
                   }
               }
           }
       }
       /// <summary>
       /// Clearing first lets this run again without adding the same keys twice. Both header
       /// account columns get a lookup over DM_ACCOUNT that shows ACCOUNT_NAME and stores
       /// ACCOUNT_ID.
       /// </summary>
       public override void RegisterDefaultValues()
       {
           this.DefaultHashTable.Clear();
           this.DefaultHashTable.Add("FA_ACCOUNT_ID", new GARRERIALookUp(this.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_NAME", "ACCOUNT_ID"));
           this.DefaultHashTable.Add("DEP_ACCOUNT_ID", new GARRERIALookUp(this.DataSet.Tables["DM_ACCOUNT"], "ACCOUNT_NAME", "ACCOUNT_ID"));
       }
       /// <summary>
       /// Cascades an edit of one detail field through the same line and then refreshes that line's
       /// _EXTRA amounts. Nothing happens unless header row 0 and the line are valid. The fields
       /// come in pairs, VALUE_ORIG/VALUE_INCREASE, QUANTITY/QUANTITY_INCREASE and
       /// DEP_VALUE_ORIG/DEP_VALUE_INCREASE: editing either side recomputes the other from the
       /// matching _PREVIOUS column. Field names not in the switch only trigger the _EXTRA refresh.
       /// </summary>
       public void ColumnValueChanged(DataRow row, string fieldname)
       {                      
            if (this.asset.IsValidRow(0) && this.asset_detail.IsValidRow(row))
            {

                // DEP_LENGTH is unboxed as int, so the column must hold an Int32. Under BY_RATIO
                // it is applied as a percentage of the value; otherwise it is the number of
                // periods the value is spread over.
                decimal decDepLength = (int)asset.GetValue(0, "DEP_LENGTH");
                string strDepMethodId = asset.GetValue(0, "DEP_METHOD_ID").ToString().Trim();
                // Periods still left on DEP_LENGTH, counted from the earliest detail line's
                // effective date up to this line's; see CalculateDepLengthRemain.
                decimal decDepLengthRemain = CalculateDepLengthRemain((DateTime)row["EFFECTIVE_DATE"]);
                int decimalamount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
                

                switch (fieldname)
                {
                    // Example: VALUE_ORIG 120000 with DEP_LENGTH 60 under a non-ratio method gives
                    // DEP_RATE 2000; under BY_RATIO with DEP_LENGTH 20 it gives 24000. With
                    // VALUE_PREVIOUS 100000, VALUE_INCREASE becomes 20000. When the method is not
                    // BY_RATIO and DEP_LENGTH is 0, DEP_RATE keeps its old value.
                    case "VALUE_ORIG":
                       
                        row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                        row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                        if (strDepMethodId == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                        {
                            row["DEP_RATE"] = Functions.Round((decimal)row["VALUE_ORIG"] * decDepLength / 100, decimalamount);
                        }
                        else if (decDepLength > 0)
                        {
                            row["DEP_RATE"] = Functions.Round((decimal)row["VALUE_ORIG"] / decDepLength, decimalamount);
                        }
                        row["VALUE_INCREASE"] = (decimal)row["VALUE_ORIG"] - (decimal)row["VALUE_PREVIOUS"];
                        

                        

                        break;
                    case "QUANTITY":
                        row["QUANTITY_INCREASE"] = (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_PREVIOUS"];
                        break;
                    // Example: DEP_VALUE_ORIG 30000 plus DEP_VALUE_ACCU 6000 gives
                    // DEP_VALUE_CURRENT 36000, and with VALUE_ORIG 120000 REMAIN_VALUE_CURRENT
                    // becomes 84000. DEP_RATE is not recomputed in this case.
                    case "DEP_VALUE_ORIG":

                        row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                        row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"] + (decimal)row["DEP_VALUE_ACCU"];
                        row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                        row["DEP_VALUE_INCREASE"] = (decimal)row["DEP_VALUE_ORIG"] - (decimal)row["DEP_VALUE_PREVIOUS"];
                        break;
                    // Works the other way from VALUE_ORIG: the new total is previous plus
                    // increase, and the rate spreads the remaining current value over the
                    // remaining length rather than the original value over the full length.
                    // Example: 100000 + 20000 = 120000, minus DEP_VALUE_CURRENT 36000 leaves
                    // 84000; with 42 periods left DEP_RATE is 2000. The nonzero test on the
                    // remaining length keeps the division from failing.
                    case "VALUE_INCREASE":
                        row["VALUE_ORIG"] = (decimal)row["VALUE_PREVIOUS"] + (decimal)row["VALUE_INCREASE"];
                        row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                        row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                        if (strDepMethodId == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                         {
                            row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] * decDepLength / 100, decimalamount);
                        }
                        else if (decDepLength > 0 && decDepLengthRemain != 0)
                        {
                            row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] / decDepLengthRemain, decimalamount);
                        }
                            
                        
                        break;
                    case "QUANTITY_INCREASE":
                        row["QUANTITY"] = (decimal)row["QUANTITY_PREVIOUS"] + (decimal)row["QUANTITY_INCREASE"];
                        break;
                    // DEP_VALUE_CURRENT is set to DEP_VALUE_ORIG alone here, without adding
                    // DEP_VALUE_ACCU as the DEP_VALUE_ORIG case does; the rate is then refreshed
                    // from the remaining value exactly as in VALUE_INCREASE.
                    case "DEP_VALUE_INCREASE":

                        row["DEP_VALUE_ORIG"] = (decimal)row["DEP_VALUE_PREVIOUS"] + (decimal)row["DEP_VALUE_INCREASE"];
                        row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                        row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"];
                        row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                        if (strDepMethodId == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                        {
                            row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] * decDepLength / 100, decimalamount);
                        }
                        else if (decDepLength > 0 && decDepLengthRemain != 0)
                        {
                            row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] / decDepLengthRemain, decimalamount);
                        }
                        break;
                   
                }
                // Runs after the switch so the _EXTRA amounts convert the values it just derived.
                this.ColumnValueChanged(row);                
            }
       }
       /// <summary>
       /// Applies the same field cascade to every valid detail line, rereading header and system
       /// values for each line; CreateTransactionFromPurchase needs it after setting VALUE_ORIG,
       /// since the ColumnChanged handler reacts only to EFFECTIVE_DATE and does not cascade other
       /// fields.
       /// </summary>
       public void ColumnValueChanged(string fieldName)
       {
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               if (this.asset.IsValidRow(0) && this.asset_detail.IsValidRow(row))
               {
                   decimal decDepLength = (int)asset.GetValue(0, "DEP_LENGTH");
                   string strDepMethodId = asset.GetValue(0, "DEP_METHOD_ID").ToString().Trim();
                   decimal decDepLengthRemain = CalculateDepLengthRemain((DateTime)row["EFFECTIVE_DATE"]);
                   int decimalamount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");

                   switch (fieldName)
                   {
                       case "VALUE_ORIG":
                           row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                           row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                           if (strDepMethodId == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                           {
                               row["DEP_RATE"] = Functions.Round((decimal)row["VALUE_ORIG"] * decDepLength / 100, decimalamount);
                           }
                           else if (decDepLength > 0)
                           {
                               row["DEP_RATE"] = Functions.Round((decimal)row["VALUE_ORIG"] / decDepLength, decimalamount);
                           }
                           row["VALUE_INCREASE"] = (decimal)row["VALUE_ORIG"] - (decimal)row["VALUE_PREVIOUS"]; 

                           break;
                       case "QUANTITY":
                           row["QUANTITY_INCREASE"] = (decimal)row["QUANTITY"] - (decimal)row["QUANTITY_PREVIOUS"];
                           break;
                       case "DEP_VALUE_ORIG":
                           row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                           row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"] + (decimal)row["DEP_VALUE_ACCU"];
                           row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                           row["DEP_VALUE_INCREASE"] = (decimal)row["DEP_VALUE_ORIG"] - (decimal)row["DEP_VALUE_PREVIOUS"];
                           break;
                       case "VALUE_INCREASE":
                           row["VALUE_ORIG"] = (decimal)row["VALUE_PREVIOUS"] + (decimal)row["VALUE_INCREASE"];
                           row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                           row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                           if (strDepMethodId == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                           {
                               row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] * decDepLength / 100, decimalamount);
                           }
                           else if (decDepLength > 0 && decDepLengthRemain != 0)
                           {
                               row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] / decDepLengthRemain, decimalamount);
                           }
                           break;
                       case "QUANTITY_INCREASE":
                           row["QUANTITY"] = (decimal)row["QUANTITY_PREVIOUS"] + (decimal)row["QUANTITY_INCREASE"];
                           break;
                       case "DEP_VALUE_INCREASE":
                           row["DEP_VALUE_ORIG"] = (decimal)row["DEP_VALUE_PREVIOUS"] + (decimal)row["DEP_VALUE_INCREASE"];
                           row["REMAIN_VALUE_ORIG"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_ORIG"];
                           row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"];
                           row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                           if (strDepMethodId == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                           {
                               row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] * decDepLength / 100, decimalamount);
                           }
                           else if (decDepLength > 0 && decDepLengthRemain != 0)
                           {
                               row["DEP_RATE"] = Functions.Round((decimal)row["REMAIN_VALUE_CURRENT"] / decDepLengthRemain, decimalamount);
                           }
                           break;
                   }
                   this.ColumnValueChanged(row);
               }
           }
       }
       /// <summary>
       /// Records a change to the asset effective on changeddate. It refuses a liquidated asset,
       /// loads the depreciation rows, refuses when depreciation already exists after the day
       /// before, books depreciation up to that day when it lies in the same period, refuses if an
       /// open line already starts on or after changeddate, then closes each open line on the day
       /// before and appends a successor line that carries the closing balances forward with zero
       /// increases.
       /// </summary>
       public void ChangeAsset(DateTime changeddate)
       {
           //Bkiểm tra tài sản đã thanh lý hay chưa
           if (this.asset.DataTable.Rows[0]["LIQUID_DATE"] != System.DBNull.Value)
           {
               throw new GARRERIAException("MSG_LIQUIDATED_ASSET");
           }
           //Lấy kỳ dữ liệu của ngày thay đổi
           ReportPeriod prePeriod = this.GetDataPeriod(changeddate.AddDays(-1));
           // prePeriod is the period holding the day before the change. When changeddate is the
           // first day of a period the two periods differ and no depreciation is booked here; for
           // a change on the 15th both days share a period, so each open line is depreciated
           // through the 14th before it is closed.
           ReportPeriod currentPeriod = this.GetDataPeriod(changeddate);
           // Must precede ExistsAfterDate and CalculateDepreciation, which both work on the rows
           // loaded here.
           this.asset_dep.LoadDataByFrkey(this.asset.GetValue("PR_KEY"));
           //kiểm tra ngày thay đổi có hợp lệ không
           if (this.asset_dep.ExistsAfterDate(changeddate.AddDays(-1)))
           {
               throw new GARRERIAException("MSG_FOLLOWING_DEPCIATION_EXISTS");
           }
           //Tính toán giá trị khấu hao đến kỳ đó nếu kỳ đó lại chính là kỳ hiện thời
           if (prePeriod != null)
           {
               if (prePeriod.DayStart == currentPeriod.DayStart)
               {
                   foreach (DataRow row in this.asset_detail.DataTable.Rows)
                   {
                       // Only open lines (valid, no END_DATE, LOCKED 0) are depreciated, checked
                       // and closed in this method. LOCKED is unboxed as short, so the column must
                       // hold an Int16.
                       if (this.asset_detail.IsValidRow(row) && (row["END_DATE"] == System.DBNull.Value) && ((short)row["LOCKED"] == 0))
                       {
                           this.CalculateDepreciation(row, changeddate.AddDays(-1));
                       }
                   }
               }
           }
           //Kiểm tra trường hợp tăng giảm tài sản trả về ngày cũ
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               if (this.asset_detail.IsValidRow(row) && (row["END_DATE"] == System.DBNull.Value) && ((short)row["LOCKED"] == 0))
               {
                   // A line starting on or after changeddate would be closed with END_DATE before
                   // its own EFFECTIVE_DATE, so the change date must be later than every open
                   // line's start.
                   if (DateTime.Compare((DateTime)row["EFFECTIVE_DATE"], changeddate) >= 0)
                   {
                       throw new GARRERIAException("MSG_INVALID_CHANGE_DATE");
                   }
               }
           }
           //Tạo biến tạm để tăng giảm tài sản
           DataTable tmpDataTable = this.asset_detail.DataTable.Copy();
           //Tạo dòng tăng giảm tài sản - kết thúc
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               // tmpDataTable was copied before this loop, so it still shows LOCKED 0 for the
               // lines being closed here; the loop below relies on that to know which lines need
               // successors.
               if (this.asset_detail.IsValidRow(row) && (row["END_DATE"] == System.DBNull.Value) && (short)row["LOCKED"] == 0)
               {
                   
                   row["END_DATE"] = changeddate.AddDays(-1);
                   row["LOCKED"] = 1;
               }
           }
           // Each successor is made by asset_detail.AddNew from the snapshot row and then
           // overwritten: the previous columns take the closing figures, while increases and
           // DEP_VALUE_ACCU are zero. Example: a line closing at VALUE_ORIG 120000 and
           // DEP_VALUE_CURRENT 36000 yields VALUE_PREVIOUS 120000, DEP_VALUE_ORIG 36000 and
           // REMAIN_VALUE_ORIG 84000. FA_OPERATION_ID is emptied on the new line.
           foreach (DataRow row in tmpDataTable.Rows)
           {
               if ((short)row["LOCKED"] == 0)
               {
                   DataRow newrow = this.asset_detail.AddNew(row);
                   newrow["FA_OPERATION_ID"] = string.Empty;
                   newrow["EFFECTIVE_DATE"] = changeddate;
                   newrow["END_DATE"] = System.DBNull.Value;
                   newrow["LOCKED"] = 0;
                   newrow["QUANTITY_PREVIOUS"] = row["QUANTITY"];
                   newrow["QUANTITY_INCREASE"] = 0;
                   newrow["QUANTITY"] = row["QUANTITY"];
                   newrow["VALUE_PREVIOUS"] = row["VALUE_ORIG"];
                   newrow["VALUE_INCREASE"] = 0;
                   newrow["VALUE_ORIG"] = row["VALUE_ORIG"];
                   newrow["DEP_VALUE_PREVIOUS"] = row["DEP_VALUE_CURRENT"];
                   newrow["DEP_VALUE_INCREASE"] = 0;
                   newrow["DEP_VALUE_ORIG"] = row["DEP_VALUE_CURRENT"];
                   newrow["DEP_VALUE_ACCU"] = 0;
                   newrow["DEP_VALUE_CURRENT"] = row["DEP_VALUE_CURRENT"];
                   newrow["REMAIN_VALUE_ORIG"] = row["REMAIN_VALUE_CURRENT"];
                   newrow["REMAIN_VALUE_CURRENT"] = row["REMAIN_VALUE_CURRENT"];
                   newrow.EndEdit();
               }
           }
       }
       /// <summary>
       /// Liquidates the asset on changeddate. It refuses an already liquidated asset, books
       /// depreciation up to changeddate, sets LIQUID_DATE and fills DEP_CEASE_DATE if empty,
       /// closes open lines on the day before, locks the lines, and appends for each previously
       /// unlocked line a one-day line that takes quantity, value and depreciation to zero.
       /// </summary>
       public void LiquidAsset(DateTime changeddate)
       {         
           //Bkiểm tra tài sản đã thanh lý hay chưa
           if (this.asset.DataTable.Rows[0]["LIQUID_DATE"] != System.DBNull.Value)
           {
               throw new GARRERIAException("MSG_LIQUIDATED_ASSET");
           }
           //Thực hiện tính toán khấu hao cho đến kỳ đó
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               // CalculateDepreciation returns at once for lines that already have END_DATE, so
               // only open lines are booked.
               this.CalculateDepreciation(row, changeddate);
           }
           this.asset.SetValue("LIQUID_DATE", changeddate);
           if (this.asset.GetValue("DEP_CEASE_DATE") == System.DBNull.Value)
           {
               // A cease date already set is kept; otherwise it becomes the liquidation date,
               // which CancelChange later compares to decide whether to clear it.
               this.asset.SetValue("DEP_CEASE_DATE", changeddate);
           }
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               if ((row.RowState != DataRowState.Deleted) && (row["END_DATE"] == System.DBNull.Value))
               {
                   
                   row["END_DATE"] = changeddate.AddDays(-1);
               }
           }
           // The snapshot is taken after END_DATE is stamped but before LOCKED is set, so its
           // LOCKED column still tells which lines were unlocked.
           DataTable tmpDataTable = this.asset_detail.DataTable.Copy();
           this.asset_detail.SetValue("LOCKED", 1);
           // Example: a line with QUANTITY 2, VALUE_ORIG 120000 and DEP_VALUE_CURRENT 36000 yields
           // a row with QUANTITY_INCREASE -2, VALUE_INCREASE -120000, DEP_VALUE_INCREASE -36000
           // and every balance 0. EFFECTIVE_DATE equals END_DATE on these rows, which is the shape
           // UpdateDepreciation searches for when it refreshes them.
           foreach (DataRow row in tmpDataTable.Rows)
           {
               if ((short)row["LOCKED"] == 0)
               {
                   DataRow newrow = this.asset_detail.AddNew(row);
                   newrow["FA_OPERATION_ID"] = string.Empty;
                   newrow["EFFECTIVE_DATE"] = changeddate;
                   newrow["END_DATE"] = changeddate;
                   newrow["LOCKED"] = 0;
                   newrow["QUANTITY_PREVIOUS"] = row["QUANTITY"];
                   newrow["QUANTITY_INCREASE"] = (decimal)row["QUANTITY"] * -1;
                   newrow["QUANTITY"] = 0;
                   newrow["VALUE_PREVIOUS"] = row["VALUE_ORIG"];
                   newrow["VALUE_INCREASE"] = (decimal)row["VALUE_ORIG"] * -1;
                   newrow["VALUE_ORIG"] = 0;
                   newrow["DEP_VALUE_PREVIOUS"] = row["DEP_VALUE_CURRENT"];
                   newrow["DEP_VALUE_INCREASE"] = (decimal)row["DEP_VALUE_CURRENT"] * -1;
                   newrow["DEP_VALUE_ORIG"] = 0;
                   newrow["DEP_VALUE_ACCU"] = 0;
                   newrow["DEP_VALUE_CURRENT"] = 0;
                   newrow["REMAIN_VALUE_ORIG"] = 0;
                   newrow["REMAIN_VALUE_CURRENT"] = 0;
                   newrow.EndEdit();
                  
               }
           }
       }
       /// <summary>
       /// Books depreciation on one open line for the report period containing changeddate, counted
       /// from the period start, or from the line's effective date if later, through changeddate.
       /// The period's earlier amount is first removed by RemoveDepreciation; only when the header
       /// method equals the DEP_METHOD_ID_BY_MONTH system value is a new amount computed and stored
       /// through asset_dep.SetDepreciation, so for other methods the call leaves that period at
       /// zero.
       /// </summary>
       public void CalculateDepreciation(DataRow row, DateTime changeddate)
       {
           if (row["END_DATE"] != System.DBNull.Value)
           {
               return;
           }
           string strDepMethodIdByMonth = GARRERIAMain.SystemVars.GetSystemVar("DEP_METHOD_ID_BY_MONTH").ToString();
           int decimalamount = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT");
           int decimalamountOrig = (int)GARRERIAMain.SystemVars.GetSystemVar("DECIMAL_AMOUNT_ORIG");
           ReportPeriod dataperiod = this.GetDataPeriod(changeddate);
           this.RemoveDepreciation(row, dataperiod);
           if (this.asset.DataTable.Rows[0]["DEP_METHOD_ID"].ToString() == strDepMethodIdByMonth)
           {             
               DateTime effectivedate = (DateTime)row["EFFECTIVE_DATE"];
               int changedday;
               //Lấy toàn bộ số ngày của tháng            
               int totaldays = (dataperiod.DayEnd.Subtract(dataperiod.DayStart).Days) + 1;
               // Example with a 30-day period and DEP_RATE 3000: a line effective before the
               // period with changeddate on the 15th gives changedday 15 and an amount of 1500; a
               // line effective on the 11th gives changedday 5 and 500. totaldays counts both ends
               // of the period.
               if (DateTime.Compare(effectivedate, dataperiod.DayStart) <= 0)
               {
                  changedday = (changeddate.Subtract(dataperiod.DayStart).Days) + 1;                  
               }
               else
               {
                  changedday = (changeddate.Subtract(effectivedate.Date).Days) + 1;
               }               
               decimal decdepreciationvalue = 0;
               decimal decdepreciationvalueExtra = 0;
               // When nothing remains, both amounts stay 0, yet the totals are still refreshed and
               // SetDepreciation is still called with zero. Each amount is capped at the remaining
               // value RemoveDepreciation just recomputed, so a booking cannot take the remaining
               // value below zero.
               if ((decimal)row["REMAIN_VALUE_CURRENT"] > 0)
               {
                   decdepreciationvalue = Functions.Round(((decimal)row["DEP_RATE"] / totaldays) * changedday, decimalamount);
                   if (decdepreciationvalue > (decimal)row["REMAIN_VALUE_CURRENT"])
                   {
                       decdepreciationvalue = (decimal)row["REMAIN_VALUE_CURRENT"];                       
                   }
                   // The _EXTRA amount is prorated from DEP_RATE_EXTRA the same way, rounded to
                   // the same digits and capped by REMAIN_VALUE_CURRENT_EXTRA.
                   decdepreciationvalueExtra = Functions.Round(((decimal)row["DEP_RATE_EXTRA"] / totaldays) * changedday, decimalamount);
                   if (decdepreciationvalueExtra > (decimal)row["REMAIN_VALUE_CURRENT_EXTRA"])
                   {
                       decdepreciationvalueExtra = (decimal)row["REMAIN_VALUE_CURRENT_EXTRA"];
                   }
               }
               // Accumulated depreciation grows by this booking, then the current and remaining
               // figures are derived in both currencies.
               row["DEP_VALUE_ACCU"] = (decimal)row["DEP_VALUE_ACCU"] + decdepreciationvalue;
               row["DEP_VALUE_ACCU_EXTRA"] = (decimal)row["DEP_VALUE_ACCU_EXTRA"] + decdepreciationvalueExtra;
               row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"] + (decimal)row["DEP_VALUE_ACCU"];
               row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
               row["DEP_VALUE_CURRENT_EXTRA"] = (decimal)row["DEP_VALUE_ORIG_EXTRA"] + (decimal)row["DEP_VALUE_ACCU_EXTRA"];
               row["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_CURRENT_EXTRA"];
               row.EndEdit();
               asset_dep.SetDepreciation(row["PR_KEY"], dataperiod, decdepreciationvalue, decdepreciationvalueExtra, this.asset.DataTable.Rows[0], true);
           }         
       }
       /// <summary>
       /// Refuses when asset_dep reports depreciation after the period's end, so only the latest
       /// booked period can be redone. Among the rows whose FR_KEY is this line's PR_KEY, the one
       /// with exactly this period's DAY_START and DAY_END is zeroed, and all of them are summed;
       /// for example 2000 and 2000 in earlier periods plus 1500 in this one give 4000.
       /// </summary>
       public void RemoveDepreciation(DataRow row, ReportPeriod dataperiod)
       {
           if (this.asset_dep.ExistsAfterDate(dataperiod.DayEnd))
           {
               throw new GARRERIAException("MSG_FOLLOWING_DEPCIATION_EXISTS");
           }
           decimal decdepreciationvalue = 0;
           decimal decdepreciationvalueExtra = 0;
           foreach(DataRow depreciation in this.asset_dep.DataTable.Rows)
           {
               if ((Guid)depreciation["FR_KEY"] == (Guid)row["PR_KEY"])
               {
                   if (((DateTime)depreciation["DAY_START"] == dataperiod.DayStart) && ((DateTime)depreciation["DAY_END"] == dataperiod.DayEnd))
                   {
                       depreciation["AMOUNT"] = 0;
                       depreciation["AMOUNT_EXTRA"] = 0;
                   }
                   decdepreciationvalue += (decimal)depreciation["AMOUNT"];
                   decdepreciationvalueExtra += (decimal)depreciation["AMOUNT_EXTRA"];
               }
           }

           // The sum replaces DEP_VALUE_ACCU outright, so whatever the line held before is
           // discarded; the current and remaining figures are then derived from it in both
           // currencies.
           row["DEP_VALUE_ACCU"] = decdepreciationvalue;            
           row["DEP_VALUE_ACCU_EXTRA"] = decdepreciationvalueExtra;
           row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"] + (decimal)row["DEP_VALUE_ACCU"];
           row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
           row["DEP_VALUE_CURRENT_EXTRA"] = (decimal)row["DEP_VALUE_ORIG_EXTRA"] + (decimal)row["DEP_VALUE_ACCU_EXTRA"];
           row["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_CURRENT_EXTRA"];
           row.EndEdit();
       }
       /// <summary>
       /// Returns the first report period whose DayStart and DayEnd enclose the date, both ends
       /// inclusive, or null when none does; the period list is loaded again on every call.
       /// </summary>
       private ReportPeriod GetDataPeriod(DateTime date)
       {
           foreach (ReportPeriod item in ReportPeriod.LoadReportPeriod(GARRERIAMain, false))
           {
               if ((DateTime.Compare(item.DayStart, date) <= 0 && DateTime.Compare(item.DayEnd, date) >= 0))
               {
                   return item;
               }
           }
           return null;
       }
       /// <summary>
       /// Collects every report period ending on or after the date, in the order LoadReportPeriod
       /// returns them.
       /// </summary>
       private List<ReportPeriod> GetListDataPeriod(DateTime date)
       { 
           List<ReportPeriod> lst=new List<ReportPeriod>();            
           foreach(ReportPeriod item in ReportPeriod.LoadReportPeriod(GARRERIAMain, false))
           {               
               if (DateTime.Compare(item.DayEnd, date) >= 0)
               {
                   lst.Add(item);
               }
           }
           return lst;
       }
       /// <summary>
       /// Recomputes accumulated depreciation for the detail lines of the user's organization and
       /// the given tran_id from ASSET_DEP totals, then saves them. Lines without a total get zero,
       /// lines with one take it, and tblDel rows whose FR_KEY no longer has a total are zeroed
       /// too. For each closed line, the one-day successor with the same FA_SOURCE_ID and FR_KEY
       /// starting the next day gets DEP_VALUE_PREVIOUS set to the closed line's depreciation and
       /// DEP_VALUE_INCREASE to its negative.
       /// </summary>
       public static void UpdateDepreciation(GARRERIAMain ftsmain, string tran_id, DataTable tblDel)
       {
           DataSet ds = new DataSet();
           ftsmain.TableManager.LoadOrganizationTable(ds, "DM_FA_OPERATION");            
           ftsmain.TableManager.LoadOrganizationTable(ds, "DM_FA_SOURCE");
           //Tạo đối tượng tài sản chi tiết
           ObjectBase tmpAssetDetail = new Asset_Detail(ftsmain , ds, tran_id);
           // Keyed on PR_KEY so Rows.Find can locate a detail line from an ASSET_DEP FR_KEY.
           tmpAssetDetail.LoadData();
           tmpAssetDetail.DataTable.PrimaryKey = new DataColumn[] { tmpAssetDetail.DataTable.Columns["PR_KEY"] };
           //Lấy số liệu khấu hao luỹ kế
           string str = "select FR_KEY,SUM(AMOUNT) AS AMOUNT,SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM ASSET_DEP";
           // The nested EXISTS keeps only depreciation rows whose detail line belongs to an ASSET
           // row of this organization and tran_id; the sums are grouped per detail line.
           str += " Where exists(select 'true' from ASSET_DETAIL where ASSET_DETAIL.PR_KEY = ASSET_DEP.FR_KEY and " + 
               " exists(select 'true' from ASSET where ASSET.PR_KEY = ASSET_DETAIL.FR_KEY and " +
               " ORGANIZATION_ID = " + ftsmain.BuildParameterName("organization_id") + " and ASSET.TRAN_ID = " + ftsmain.BuildParameterName("tran_id") + "))";
           str += " GROUP BY FR_KEY";
           DbCommand cmd = ftsmain.DbMain.GetSqlStringCommand(str);
           ftsmain.DbMain.AddInParameter(cmd, "organization_id", DbType.String, ftsmain.UserInfo.OrganizationID);
           ftsmain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
           DataTable tblDepVoucher = ftsmain.DbMain.LoadDataTable(cmd, "tmp");
           // Keyed on FR_KEY so Rows.Find tells whether a line has any depreciation; Find returns
           // null when it has none.
           tblDepVoucher.PrimaryKey = new DataColumn[] { tblDepVoucher.Columns["FR_KEY"] };
           foreach (DataRow row in tmpAssetDetail.DataTable.Rows)
           {
              if (tblDepVoucher.Rows.Find(row["PR_KEY"]) == null)
              {
                  row["DEP_VALUE_ACCU"] = 0;
                  row["DEP_VALUE_ACCU_EXTRA"] = 0;
                  row["DEP_VALUE_CURRENT"] = (decimal)row["DEP_VALUE_ORIG"] + (decimal)row["DEP_VALUE_ACCU"];
                  row["REMAIN_VALUE_CURRENT"] = (decimal)row["VALUE_ORIG"] - (decimal)row["DEP_VALUE_CURRENT"];
                  row["DEP_VALUE_CURRENT_EXTRA"] = (decimal)row["DEP_VALUE_ORIG_EXTRA"] + (decimal)row["DEP_VALUE_ACCU_EXTRA"];
                  row["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)row["VALUE_ORIG_EXTRA"] - (decimal)row["DEP_VALUE_CURRENT_EXTRA"];
                  row.EndEdit();
                  //Nếu có ngày thay đổi thì tiến hành cập nhật luôn COT
                  if (row["END_DATE"] != System.DBNull.Value)
                  {
                    
                      // Example: a closed line whose DEP_VALUE_CURRENT is 38000 makes the
                      // following one-day row read DEP_VALUE_PREVIOUS 38000 and DEP_VALUE_INCREASE
                      // -38000. Only rows whose EFFECTIVE_DATE equals END_DATE qualify, so
                      // successor lines from ChangeAsset, which keep END_DATE empty, are not
                      // touched.
                      DataView tmpView = new DataView(tmpAssetDetail.DataTable, "FA_SOURCE_ID='" + row["FA_SOURCE_ID"].ToString() + "' AND EFFECTIVE_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDateFilter(((DateTime)row["END_DATE"]).AddDays(1)) + " AND FR_KEY='" + row["FR_KEY"] + "'AND END_DATE=EFFECTIVE_DATE", "", DataViewRowState.CurrentRows);
                      if (tmpView.Count > 0)
                      {
                          tmpView[0].Row["DEP_VALUE_PREVIOUS"] = row["DEP_VALUE_CURRENT"];
                          tmpView[0].Row["DEP_VALUE_INCREASE"] = (decimal)row["DEP_VALUE_CURRENT"] * (-1);
                          tmpView[0].Row.EndEdit();
                      }                      
                  }
              }              
           }
           foreach (DataRow row in tblDepVoucher.Rows)
           {
              // Cập nhật bảng tạo
              DataRow detailrow = tmpAssetDetail.DataTable.Rows.Find(row["FR_KEY"]);
              // Lines with a depreciation total receive it as DEP_VALUE_ACCU and are then handled
              // like the zero case above.
              if (detailrow != null)
              {
                  detailrow["DEP_VALUE_ACCU"] = row["AMOUNT"];
                  detailrow["DEP_VALUE_ACCU_EXTRA"] = row["AMOUNT_EXTRA"];
                  detailrow["DEP_VALUE_CURRENT"] = (decimal)detailrow["DEP_VALUE_ORIG"] + (decimal)detailrow["DEP_VALUE_ACCU"];
                  detailrow["REMAIN_VALUE_CURRENT"] = (decimal)detailrow["VALUE_ORIG"] - (decimal)detailrow["DEP_VALUE_CURRENT"];
                  detailrow["DEP_VALUE_CURRENT_EXTRA"] = (decimal)detailrow["DEP_VALUE_ORIG_EXTRA"] + (decimal)detailrow["DEP_VALUE_ACCU_EXTRA"];
                  detailrow["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)detailrow["VALUE_ORIG_EXTRA"] - (decimal)detailrow["DEP_VALUE_CURRENT_EXTRA"];
                  detailrow.EndEdit();
                  //Nếu có ngày thay đổi thì tiến hành cập nhật luôn COT
                  if (detailrow["END_DATE"] != System.DBNull.Value)
                  {
                      DataView tmpView = new DataView(tmpAssetDetail.DataTable, "FA_SOURCE_ID='" + detailrow["FA_SOURCE_ID"].ToString() + "' AND EFFECTIVE_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDateFilter(((DateTime)detailrow["END_DATE"]).AddDays(1)) + " AND FR_KEY='" + detailrow["FR_KEY"] + "'AND END_DATE=EFFECTIVE_DATE", "", DataViewRowState.CurrentRows);
                      if (tmpView.Count > 0)
                      {
                          tmpView[0].Row["DEP_VALUE_PREVIOUS"] = detailrow["DEP_VALUE_CURRENT"];
                          tmpView[0].Row["DEP_VALUE_INCREASE"] = (decimal)detailrow["DEP_VALUE_CURRENT"] * (-1);
                          tmpView[0].Row.EndEdit();
                      }
                  }
              }
           }
            //Nếu khi xóa phiếu mà không còn dòng chứng từ nào => gán lại mang giá trị khấu hao luỹ kế về không
           foreach (DataRow row in tblDel.Rows)
           {
               // A tblDel row whose FR_KEY still has a total was handled in the previous loop, so
               // only lines left with no depreciation are reset here. After the three passes the
               // changed detail rows are written through tmpAssetDetail.UpdateData.
               DataRow detailrow = tblDepVoucher.Rows.Find(row["FR_KEY"]);
               if (detailrow == null)
               {
                   detailrow = tmpAssetDetail.DataTable.Rows.Find(row["FR_KEY"]);
                   if (detailrow != null)
                   {
                       detailrow["DEP_VALUE_ACCU"] = 0;
                       detailrow["DEP_VALUE_ACCU_EXTRA"] = 0;
                       detailrow["DEP_VALUE_CURRENT"] = (decimal)detailrow["DEP_VALUE_ORIG"] + (decimal)detailrow["DEP_VALUE_ACCU"];
                       detailrow["REMAIN_VALUE_CURRENT"] = (decimal)detailrow["VALUE_ORIG"] - (decimal)detailrow["DEP_VALUE_CURRENT"];
                       detailrow["DEP_VALUE_CURRENT_EXTRA"] = (decimal)detailrow["DEP_VALUE_ORIG_EXTRA"] + (decimal)detailrow["DEP_VALUE_ACCU_EXTRA"];
                       detailrow["REMAIN_VALUE_CURRENT_EXTRA"] = (decimal)detailrow["VALUE_ORIG_EXTRA"] - (decimal)detailrow["DEP_VALUE_CURRENT_EXTRA"];
                       detailrow.EndEdit();
                       //Nếu có ngày thay đổi thì tiến hành cập nhật luôn COT
                       if (detailrow["END_DATE"] != System.DBNull.Value)
                       {
                           DataView tmpView = new DataView(tmpAssetDetail.DataTable, "FA_SOURCE_ID='" + detailrow["FA_SOURCE_ID"].ToString() + "' AND EFFECTIVE_DATE=" + GARRERIA.Base.Utilities.Functions.ParseDateFilter(((DateTime)detailrow["END_DATE"]).AddDays(1)) + " AND FR_KEY='" + detailrow["FR_KEY"] + "' AND END_DATE=EFFECTIVE_DATE", "", DataViewRowState.CurrentRows);
                           if (tmpView.Count > 0)
                           {
                               tmpView[0].Row["DEP_VALUE_PREVIOUS"] = detailrow["DEP_VALUE_CURRENT"];
                               tmpView[0].Row["DEP_VALUE_INCREASE"] = (decimal)detailrow["DEP_VALUE_CURRENT"] * (-1);
                               tmpView[0].Row.EndEdit();
                           }
                       }
                   }
               }
               
           }
           //Cập nhật lại bảng tạm tài sản chi tiết
           tmpAssetDetail.UpdateData();

                     
       }
       /// <summary>
       /// When depreciation has ceased but the asset is not liquidated, each valid unlocked line
       /// gets END_DATE the day before DEP_CEASE_DATE before the base save, and
       /// CalculateDepreciation then skips those lines. Example: a cease date on the 1st ends the
       /// lines on the last day of the previous month.
       /// </summary>
       public override void UpdateData()
       {
           if (asset.IsValidRow(0))
           {
               if ((asset.DataTable.Rows[0]["DEP_CEASE_DATE"] != System.DBNull.Value) && (asset.DataTable.Rows[0]["LIQUID_DATE"] == System.DBNull.Value))
               {
                   foreach (DataRow row in asset_detail.DataTable.Rows)
                   {
                       if (asset_detail.IsValidRow(row) && ((short)row["LOCKED"] == 0))
                       {
                           row["END_DATE"] = ((DateTime)asset.DataTable.Rows[0]["DEP_CEASE_DATE"]).AddDays(-1);
                           row.EndEdit();
                       }
                   }
               }
           }
           base.UpdateData();
       }
       /// <summary>
       /// The only extra work done at this step is the log entry from DoLogging.
       /// </summary>
       protected override void UpdateOtherData(DbTransaction tran)
        {
            this.DoLogging();
       }
       /// <summary>
       /// Copies the fixed-asset, depreciation and expense accounts of the chosen class onto header
       /// row 0; nothing changes when the header is not valid or the class id is not found.
       /// </summary>
       public void Fa_Class_Change(string faclassid)
        {
            if (this.asset.IsValidRow(0))
            {
              DataRow fa_class_row = ObjectBase.GetRowByID(GARRERIAMain, "DM_FA_CLASS", "FA_CLASS_ID", faclassid);
              DataRow asset_row = this.asset.DataTable.Rows[0];
              if (fa_class_row != null)
              {
                  asset_row["FA_ACCOUNT_ID"] = fa_class_row["FA_ACCOUNT_ID"];
                  asset_row["DEP_ACCOUNT_ID"] = fa_class_row["DEP_ACCOUNT_ID"];

                  asset_row["EXPENSE_ACCOUNT_ID"] = fa_class_row["EXPENSE_ACCOUNT_ID"];
                  asset_row.EndEdit();                
              }
                               
            }
       }
       #region Ghi nhật ký
       /// <summary>
       /// Does nothing when logging is off or the header table is empty. A valid added row is
       /// logged as ADD, another valid row as EDIT, and a row IsValidRow rejects as DELETE; the
       /// DELETE entry reads the Original version because a deleted row's current values cannot be
       /// read. Each entry joins TRAN_ID, the date part of PURCHASE_DATE and TRAN_NO with commas.
       /// </summary>
       private void DoLogging()
       {
           if (!this.IsLogging)
           {
               return;
           }
           if (this.asset.DataTable.Rows.Count > 0)
           {
               DataRow row = this.asset.DataTable.Rows[0];
               if (this.asset.IsValidRow(row))
               {
                   if (row.RowState == DataRowState.Added)
                   {
                       Logging.Log(GARRERIAMain, ActionType.ADD, row["TRAN_ID"].ToString() + "," + ((DateTime)row["PURCHASE_DATE"]).Date.ToString() + "," + row["TRAN_NO"].ToString());
                   }
                   else
                   {
                       Logging.Log(GARRERIAMain, ActionType.EDIT, row["TRAN_ID"].ToString() + "," + ((DateTime)row["PURCHASE_DATE"]).Date.ToString() + "," + row["TRAN_NO"].ToString());
                   }
               }
               else
               {
                   Logging.Log(GARRERIAMain, ActionType.DELETE, row["TRAN_ID", DataRowVersion.Original].ToString() + "," + ((DateTime)row["PURCHASE_DATE", DataRowVersion.Original]).Date.ToString() + "," + row["TRAN_NO", DataRowVersion.Original].ToString());
               }          
           }
       }
       #endregion
       #region DataTable Event
       /// <summary>
       /// Fires for every column change in the detail table but reacts only to EFFECTIVE_DATE,
       /// compared case-insensitively; its own writes go to other columns, so it does not trigger
       /// itself again.
       /// </summary>
       private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
       { 
           if (e.Column.ColumnName.ToUpper() == "EFFECTIVE_DATE")
           {
               if (this.asset_detail.IsValidRow(e.Row))
               {
                   e.Row["EXCHANGE_RATE_EXTRA"] = Dm_Exchange_Rate_Extra.GetExchangeRateExtra(GARRERIAMain, (DateTime)e.Row["Effective_Date"]);
                   ColumnValueChanged(e.Row);
               }
           }
       }
       #endregion
       


       #region Other Method
       /// <summary>
       /// Only detail lines are pruned; the header is left as it is.
       /// </summary>
       public override void RemoveEmptyRows()
       {
           asset_detail.RemoveEmptyRows();
       }     
       /// <summary>
       /// Returns DEP_LENGTH minus the periods elapsed from the earliest EFFECTIVE_DATE among
       /// current detail rows to currentdate, counted in months for BY_MONTH and BY_RATIO and in
       /// calendar years otherwise; days are ignored. Example: DEP_LENGTH 60, first line in March,
       /// currentdate in September of the next year gives 18 used and 42 left. Nothing elapsed
       /// returns the full length, the result goes below zero once elapsed exceeds DEP_LENGTH, and
       /// an invalid header or empty detail table gives 0.
       /// </summary>
       private decimal CalculateDepLengthRemain(DateTime currentdate)
        {
           decimal decDepLength = 0;
           string strDepMethodIdByMonth = string.Empty;
           decimal decDepLengthUsed = 0;
           if (this.asset.IsValidRow(0))
           {
               if (asset_detail.DataTable.Rows.Count > 0)
               {
                   decDepLength = (int)this.asset.GetValue(0, "DEP_LENGTH");
                   strDepMethodIdByMonth = this.asset.GetValue(0, "DEP_METHOD_ID").ToString().Trim();
                   DataView dv = new DataView(asset_detail.DataTable, "1=1", "EFFECTIVE_DATE ASC", DataViewRowState.CurrentRows);
                   DateTime tmpdate = (DateTime)dv[0]["EFFECTIVE_DATE"];
                   if (strDepMethodIdByMonth == GARRERIA.ShareBusiness.Acc.DepMethod.BY_MONTH || strDepMethodIdByMonth == GARRERIA.ShareBusiness.Acc.DepMethod.BY_RATIO)
                   {
                       decDepLengthUsed = (currentdate.Year * 12 + currentdate.Month) - (tmpdate.Year * 12 + tmpdate.Month);
                   }
                   else
                   {
                       decDepLengthUsed = currentdate.Year - tmpdate.Year;
                   }
                   if (decDepLengthUsed > 0)
                   {
                       decDepLength = decDepLength - decDepLengthUsed;
                   }
               }
           }
           return decDepLength;
        }       
       #endregion
       #region Huỷ hiệu chỉnh
       /// <summary>
       /// Undoes the latest change or liquidation. Every valid unlocked line is treated as made by
       /// that step: depreciation is reloaded, the undo is refused if depreciation exists after the
       /// day before the line's start, the line's depreciation from its effective date is cleared,
       /// and the line GetLastRow returns for that date and FA_SOURCE_ID is reopened by unlocking
       /// it and clearing END_DATE.
       /// </summary>
       public void CancelChange()
       {
           List<DataRow> lst = new List<DataRow>();
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               if (this.asset_detail.IsValidRow(row) && ((short)row["LOCKED"] == 0))
               {
                   lst.Add(row);
               }
           }
           foreach (DataRow row in lst)
           {
               this.asset_dep.LoadDataByFrkey(this.asset.GetValue("PR_KEY"));
               if (this.asset_dep.ExistsAfterDate(((DateTime)row["EFFECTIVE_DATE"]).AddDays(-1)))
               {
                   throw new GARRERIAException("MSG_FOLLOWING_DEPCIATION_EXISTS");
               }
               this.asset_dep.ClearDepreciation(row["PR_KEY"], (DateTime)row["EFFECTIVE_DATE"]);
               DataRow lastrow = this.asset_detail.GetLastRow((DateTime)row["EFFECTIVE_DATE"], row["FA_SOURCE_ID"].ToString());
               if (lastrow != null)
               {
                   lastrow["LOCKED"] = 0;
                   lastrow["END_DATE"] = System.DBNull.Value;
               }
           }
           // A cease date on or after the liquidation date is cleared along with LIQUID_DATE,
           // which undoes the value LiquidAsset fills in; an earlier cease date is kept.
           if ((this.asset.GetValue("LIQUID_DATE") != System.DBNull.Value) && (this.asset.GetValue("DEP_CEASE_DATE") != System.DBNull.Value))
           {
               if (DateTime.Compare((DateTime)this.asset.GetValue("LIQUID_DATE"), (DateTime)this.asset.GetValue("DEP_CEASE_DATE")) <= 0)
               {
                   this.asset.SetValue("DEP_CEASE_DATE", System.DBNull.Value);
               }
           }
           this.asset.SetValue("LIQUID_DATE", System.DBNull.Value);
           // Rows are deleted only after the loop over the collected list, so deleting cannot
           // alter the Rows collection while it is being enumerated.
           foreach (DataRow row in lst)
           {
               row.Delete();
           }           
       }
       #endregion
       #region Lưu giữ các giá trị cấu hình
       /// <summary>
       /// Lưu giữ các giá trị cấu hình
       /// </summary>
       protected override void InsertDefaultConfigs()
       {
           // GetTranNo and GetTranNoTemp test this setting to decide whether numbering runs per
           // organization; its default here is true.
           this.InsertConfigValue("TRAN_NO_BY_ORGANIZATION", "BOOLEAN", true);
       } 
       #endregion
       /// <summary>
       /// Overridden with an empty body, so a call on this manager does nothing.
       /// </summary>
       public override void CheckLock()
       {
       }
       #region Tao chứng từ mới từ mua hàng
       /// <summary>
       /// Builds an asset from a purchase: RestoreData and AddNewData run first, and the method
       /// stops if afterwards the header or first detail line is not valid. Header fields come from
       /// the purchase header and detail, FA_ACCOUNT_ID from the purchase cost account, and
       /// VALUE_ORIG from total amount minus total discount; amounts 100000 and 20000 with discount
       /// 5000 give 115000. The two ColumnValueChanged calls then derive the dependent and _EXTRA
       /// columns before EndEdit.
       /// </summary>
       public void CreateTransactionFromPurchase(GARRERIA.AccBusiness.Purchase.PurchaseManager  purchaseManager)
       {
           this.RestoreData();
            this.AddNewData();
            if (!this.asset.IsValidRow(0)||!this.asset_detail.IsValidRow(0))
            {
                return;    
            }
            this.asset.SetValue("COMMENTS", purchaseManager.purchase.GetValue("COMMENTS"));
            this.asset.SetValue("TRAN_NO", purchaseManager.purchase.GetValue("VAT_TRAN_NO"));
            this.asset.SetValue("DESCRIPTION", purchaseManager.purchase_detail.GetValue("DESCRIPTION"));
            this.asset.SetValue("QUANTITY", purchaseManager.purchase_detail.GetValue("QUANTITY"));
            this.asset.SetValue("UNIT", purchaseManager.purchase_detail.GetValue("UNIT_ID"));
            this.asset.SetValue("PURCHASE_DATE", purchaseManager.purchase.GetValue("TRAN_DATE"));
            this.asset.SetValue("FA_ACCOUNT_ID", purchaseManager.purchase_detail.GetValue("ACCOUNT_ID_COST"));
            this.asset.SetValue("PURCHASE_DATE", purchaseManager.purchase.GetValue("TRAN_DATE"));
            this.asset.SetValue("REFERENCE_PR_KEY", purchaseManager.purchase.GetValue("PR_KEY"));
            this.asset_detail.SetValue("VALUE_ORIG", purchaseManager.purchase_detail.SumColumn("AMOUNT_ORIG") - purchaseManager.purchase_detail.SumColumn("DISCOUNT_AMOUNT_ORIG"));
            this.ColumnValueChanged("VALUE_ORIG");
            this.ColumnValueChanged();
            this.EndEdit();
       }      
       #endregion

       #region Overrie kiểm tra GET TRAN NO TẠI ĐÂY
       /// <summary>
       /// The number comes from Functions.GetTranNo for this TranId and the year of
       /// DayStartOfOrigYear, scoped to the organization when TRAN_NO_BY_ORGANIZATION is true and
       /// to an empty organization id otherwise, with length and format taken from the
       /// FIX_LENGTH_TRAN_NO, TRAN_NO_LENGTH and TRAN_NO_BY_CODE system values.
       /// </summary>
       public override string GetTranNo(DbTransaction tran)
       {
           if ((bool)GetConfigValue("TRAN_NO_BY_ORGANIZATION"))
           {
               return Functions.GetTranNo(TranId, GetOrganizationID(), GARRERIAMain.DayStartOfOrigYear.Year,
                                           GARRERIAMain, tran,
                                           ((bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO")),
                                           (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"),
                                           (bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"), true);
           }
           else
           {
               return Functions.GetTranNo(TranId, string.Empty, GARRERIAMain.DayStartOfOrigYear.Year,
                                           GARRERIAMain, tran,
                                           (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"),
                                           (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"),
                                           (bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"), true);
           }
       }
       /// <summary>
       /// Same as GetTranNo except that the last argument to Functions.GetTranNo is false.
       /// </summary>
       public override string GetTranNoTemp(DbTransaction tran)
       {
           if ((bool)GetConfigValue("TRAN_NO_BY_ORGANIZATION"))
           {
               return Functions.GetTranNo(TranId, GetOrganizationID(), GARRERIAMain.DayStartOfOrigYear.Year,
                                            GARRERIAMain, tran,
                                            (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"),
                                            (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"),
                                            (bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"), false);
           }
           else
           {
               return Functions.GetTranNo(TranId, string.Empty, GARRERIAMain.DayStartOfOrigYear.Year,
                                           GARRERIAMain, tran,
                                           (bool)GARRERIAMain.SystemVars.GetSystemVar("FIX_LENGTH_TRAN_NO"),
                                           (int)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_LENGTH"),
                                           (bool)GARRERIAMain.SystemVars.GetSystemVar("TRAN_NO_BY_CODE"), false);
           }
       }
      #endregion     

      
       /// <summary>
       /// After the base copy, every detail line has quantities, values, depreciation, rates and
       /// their _EXTRA amounts reset to 0, END_DATE cleared and LOCKED set to 0, so the copy starts
       /// with no balances; columns not listed keep whatever the base copy gave them.
       /// </summary>
       public override void CopyRecord()
       {
           base.CopyRecord();
           foreach (DataRow row in this.asset_detail.DataTable.Rows)
           {
               row["QUANTITY"] = 0;
               row["QUANTITY_PREVIOUS"] = 0;
               row["QUANTITY_INCREASE"] = 0;
               row["VALUE_ORIG"] = 0;
               row["VALUE_PREVIOUS"] = 0;
               row["VALUE_INCREASE"] = 0;
               row["DEP_VALUE_PREVIOUS"] = 0;
               row["DEP_VALUE_INCREASE"] = 0;
               row["DEP_VALUE_ORIG"] = 0;
               row["DEP_VALUE_ACCU"] = 0;
               row["DEP_VALUE_CURRENT"] = 0;
               row["REMAIN_VALUE_ORIG"] = 0;
               row["REMAIN_VALUE_CURRENT"] = 0;
               row["DEP_RATE"] = 0;
               row["VALUE_ORIG_EXTRA"] = 0;
               row["VALUE_PREVIOUS_EXTRA"] = 0;
               row["VALUE_INCREASE_EXTRA"] = 0;
               row["DEP_VALUE_PREVIOUS_EXTRA"] = 0;
               row["DEP_VALUE_INCREASE_EXTRA"] = 0;
               row["DEP_VALUE_ORIG_EXTRA"] = 0;
               row["DEP_VALUE_ACCU_EXTRA"] = 0;
               row["DEP_VALUE_CURRENT_EXTRA"] = 0;
               row["REMAIN_VALUE_ORIG_EXTRA"] = 0;
               row["REMAIN_VALUE_CURRENT_EXTRA"] = 0;
               row["DEP_RATE_EXTRA"] = 0;
               row["END_DATE"] = System.DBNull.Value;
               row["LOCKED"] = 0;
           }
       }
    }
}
