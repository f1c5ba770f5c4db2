/*
 * Manages a sales order made of one header object and one detail object, which share the manager's
 * DataSet and are registered in ObjectList. The constructor loads lookup tables and defaults and
 * caches the transaction's sub class from SYS_TRAN; ChangeTranId refreshes that state when the
 * transaction id changes. LoadSaleInformation fills delivered quantities and invoiced totals on
 * the detail rows from SALE_VIEW, matching on the first header row's id and number. LoadDm(string)
 * loads each lookup table into the DataSet only once. For SYS_TRAN_CALCULATION it also builds a
 * twin table whose fields and formulas point at the _ORIG amount columns.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;

namespace GARRERIA.AccBusiness.Sale
{
    [Serializable]
    public partial class SOManager : GARRERIA.Base.Classes.ManagerBase
    {

        /// <summary>
        /// Header object; it is created with the shared DataSet, so its table lives alongside the
        /// lookup tables that LoadDm adds.
        /// </summary>
        public SO so;
        /// <summary>
        /// Detail lines of the order; LoadSaleInformation reads each of its rows and writes
        /// QUANTITY_DELIVERY and TOTAL_AMOUNT_INVOICE back into them.
        /// </summary>
        public SO_Detail so_detail;
        public bool StopIfNagativeInventory;

        /// <summary>
        /// The NonSerialized fields are left out of binary serialization, so after a deserialized
        /// copy is made they are null until something assigns them again.
        /// </summary>
        [NonSerialized]
        private GARRERIA.AccBusiness.Ledger.LedgerManager mLedgerManager;
        [NonSerialized]
        public GARRERIA.ShareBusiness.Acc.QuantityConversion quantityconversion;
        /// <summary>
        /// Cached TRAN_SUB_CLASS of the current transaction. It is set in the constructor and in
        /// ChangeTranId, and stays empty when SYS_TRAN has no row for the id.
        /// </summary>
        public string SubTranId = string.Empty;
        [NonSerialized]
        private SalePriceDiscount salepricediscount;
        /// <summary>
        /// Construction method
        /// </summary>
        /// <param name="esoftmain"></param>
        /// <param name="tran_id"></param>
        public SOManager(GARRERIAMain esoftmain,string tran_id)
            : base(esoftmain,tran_id)
        {
            // The order matters here: the lookup tables are loaded before the header and detail
            // objects are built on the same DataSet. Default values are then registered only after
            // both objects are in ObjectList and the field names are set.
            IsOrganizationFilter = true;
            LoadDm();
            so = new SO(esoftmain, DataSet, TranId,this);
            so.LoadDefaultValue(this.TranId);

            so_detail = new SO_Detail(esoftmain, DataSet, this);
            so_detail.LoadDefaultValue(this.TranId);

            ObjectList.Add(so);
            ObjectList.Add(so_detail);
            TranDateField = "tran_date";
            TranNoField = "tran_no";
            TranIdField = "tran_id";
            RegisterDefaultValues();
            // Rows.Find looks the id up by primary key. If no row matches, SubTranId keeps its
            // empty initial value instead of failing.
            DataRow SysTranRow = GetDm("SYS_TRAN").Rows.Find(tran_id);
            if (SysTranRow != null)
            {
                SubTranId = SysTranRow["TRAN_SUB_CLASS"].ToString();
            }

            // The same four columns that LoadDm requests for DM_PR_DETAIL.
            PrDetailFieldList = "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID";
        }

        /// <summary>
        /// Reads SYS_TRAN on every call for the current TranId, so unlike SubTranId it can never be
        /// stale. It returns an empty string when no row is found.
        /// </summary>
        public string TranSubClass
        {
            get
            {
                DataRow SysTranRow = GetDm("SYS_TRAN").Rows.Find(TranId);
                if (SysTranRow != null)
                {
                    return SysTranRow["TRAN_SUB_CLASS"].ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Realigns the manager after TranId changes: it updates the header's id, re-caches the sub
        /// class, reloads header defaults, default registrations and config, then reloads the
        /// calculation formulas for the new id. The whole method does nothing while so is null.
        /// </summary>
        public override void ChangeTranId()
        {
            if (this.so != null)
            {
                this.so.TranId = this.TranId;
                DataRow SysTranRow = GetDm("SYS_TRAN").Rows.Find(TranId);
                if (SysTranRow != null)
                {
                    SubTranId = SysTranRow["TRAN_SUB_CLASS"].ToString();
                }
                this.so.LoadDefaultValue(this.TranId);
                RegisterDefaultValues();
                base.LoadConfigValue();
                // Formulas are tied to TRAN_ID, so they must be reloaded for the new id before
                // RefreshSysCalculation uses them.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + TranId + "' and ACTIVE=1");
                RefreshSysCalculation();
            }
        }

        /// <summary>
        /// Fills delivery and invoice figures on the loaded order's detail rows. It runs nothing
        /// when the header table is empty. Failures come out as GARRERIAException.
        /// </summary>
        public void LoadSaleInformation()
        {
            try
            {
                DateTime so_tran_date = DateTime.Today;
                // The first query reads sales posted under this system variable's transaction id;
                // the second query uses the invoice variable read next.
                string so_tran_soure_id = this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_EXPORT_FROM_SO").ToString().Trim();
                string so_tran_invoice_id = this.GARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_INVOICE_EXPORT_FROM_SO").ToString().Trim();
                string so_tran_id = string.Empty;
                string so_tran_no = string.Empty;
                string stock_id = string.Empty;

                if (so.DataTable.Rows.Count > 0)
                {
                    // Only the first header row is used. A DBNull TRAN_DATE makes this cast throw,
                    // and the catch below wraps that error.
                    so_tran_date = (DateTime)so.DataTable.Rows[0]["TRAN_DATE"];
                    so_tran_id = so.DataTable.Rows[0]["TRAN_ID"].ToString().Trim();
                    so_tran_no = so.DataTable.Rows[0]["TRAN_NO"].ToString().Trim();
                    string strSQL;
                    DbCommand cmd;
                    // Sums quantity and amount for sales on or after the order date that point
                    // back to this order through SO_TRAN_ID and SO_TRAN_NO. The rows are grouped
                    // so that there is one row per partner detail, item and unit. Example: two
                    // sale lines of 3 and 2 units of item I1 in unit U1 under the same partner
                    // detail become one row with QUANTITY 5.
                    strSQL = "select SO_TRAN_ID,SO_TRAN_NO,PR_DETAIL_ID,ITEM_ID,UNIT_ID,sum(QUANTITY) as QUANTITY, sum(TOTAL_AMOUNT) as TOTAL_AMOUNT " +
                             "from SALE_VIEW where " +
                             " TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(so_tran_date) + " and TRAN_ID = @tran_id and SO_TRAN_ID = @so_tran_id and SO_TRAN_NO = @so_tran_no " +
                             "group by SO_TRAN_ID,SO_TRAN_NO,PR_DETAIL_ID,ITEM_ID,UNIT_ID";
                    // Clearing TMP first removes rows left over from an earlier load, so Find
                    // below only sees this order's results.
                    if (DataSet.Tables["TMP"] != null)
                    {
                        DataSet.Tables["TMP"].Clear();
                    }
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@tran_id", DbType.String, so_tran_soure_id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@so_tran_id", DbType.String, so_tran_id);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "@so_tran_no", DbType.String, so_tran_no);
                    GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP");
                    // The five key columns let Rows.Find do a composite lookup. The values passed
                    // to Find must follow this column order.
                    DataSet.Tables["TMP"].PrimaryKey = new DataColumn[] { DataSet.Tables["TMP"].Columns["SO_TRAN_ID"], DataSet.Tables["TMP"].Columns["SO_TRAN_NO"], DataSet.Tables["TMP"].Columns["PR_DETAIL_ID"], DataSet.Tables["TMP"].Columns["ITEM_ID"], DataSet.Tables["TMP"].Columns["UNIT_ID"] };
                    DataRow Rsod;

                    // Detail rows with no matching sale keep the values they already had.
                    foreach (DataRow R in so_detail.DataTable.Rows)
                    {
                        Rsod = DataSet.Tables["TMP"].Rows.Find(new object[] { so_tran_id, so_tran_no, R["PR_DETAIL_ID"], R["ITEM_ID"], R["UNIT_ID"] });
                        if (Rsod != null)
                        {
                            R["QUANTITY_DELIVERY"] = Rsod["QUANTITY"];
                            R["TOTAL_AMOUNT_INVOICE"] = Rsod["TOTAL_AMOUNT"];
                            // AcceptChanges commits these writes at once, so the filled-in figures
                            // do not mark the row as modified.
                            R.AcceptChanges();
                        }
                    }

                    // The second pass runs only when the sales transaction id is none of these
                    // three values. For those ids the invoice total from the first query stands.
                    if (so_tran_soure_id != GARRERIA.ShareBusiness.Acc.TranIDType.Sale && so_tran_soure_id != "BH5" && so_tran_soure_id != "XDCNB2")
                    {

                        // Same grouping as the first query but with amount only, read under the
                        // invoice transaction id. Quantities therefore still come from the first
                        // pass.
                        strSQL = "select SO_TRAN_ID,SO_TRAN_NO,PR_DETAIL_ID,ITEM_ID,UNIT_ID, sum(TOTAL_AMOUNT) as TOTAL_AMOUNT " +
                                 "from SALE_VIEW where " +
                                 " TRAN_DATE >= " + GARRERIA.Base.Utilities.Functions.ParseDate(so_tran_date) + " and TRAN_ID = @tran_id and SO_TRAN_ID = @so_tran_id and SO_TRAN_NO = @so_tran_no " +
                                 "group by SO_TRAN_ID,SO_TRAN_NO,PR_DETAIL_ID,ITEM_ID,UNIT_ID";
                        if (DataSet.Tables["TMP"] != null)
                        {
                            DataSet.Tables["TMP"].Clear();
                        }
                        cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@tran_id", DbType.String, so_tran_invoice_id);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@so_tran_id", DbType.String, so_tran_id);
                        GARRERIAMain.DbMain.AddInParameter(cmd, "@so_tran_no", DbType.String, so_tran_no);
                        GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "TMP");
                        DataSet.Tables["TMP"].PrimaryKey = new DataColumn[] { DataSet.Tables["TMP"].Columns["SO_TRAN_ID"], DataSet.Tables["TMP"].Columns["SO_TRAN_NO"], DataSet.Tables["TMP"].Columns["PR_DETAIL_ID"], DataSet.Tables["TMP"].Columns["ITEM_ID"], DataSet.Tables["TMP"].Columns["UNIT_ID"] };

                        foreach (DataRow R in so_detail.DataTable.Rows)
                        {
                            Rsod = DataSet.Tables["TMP"].Rows.Find(new object[] { so_tran_id, so_tran_no, R["PR_DETAIL_ID"], R["ITEM_ID"], R["UNIT_ID"] });
                            if (Rsod != null)
                            {
                                // Replaces the total set in the first pass for every row that has
                                // invoice data; other rows keep the first pass value.
                                R["TOTAL_AMOUNT_INVOICE"] = Rsod["TOTAL_AMOUNT"];
                                R.AcceptChanges();
                            }
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException is rethrown as it is; any other exception is wrapped so
                // callers only need to handle GARRERIAException.
                throw ex;
            }
            catch (Exception ex)
            {
                throw new GARRERIAException(ex);
            }
        }

        /// <summary>
        /// Loads only the calculation, payment method and payment term tables up front. Other
        /// lookups are loaded by name through the overload below.
        /// </summary>
        public override void LoadDm()
        {
            LoadDm("SYS_TRAN_CALCULATION");
            LoadDm("DM_PAYMENT_METHOD");
            LoadDm("DM_PAYMENT_TERM");
        }

        /// <summary>
        /// Each case loads its table only when the DataSet does not already contain it, so repeated
        /// calls cost nothing. The name is upper-cased and trimmed first, so " dm_unit" matches
        /// DM_UNIT. A name with no case is ignored.
        /// </summary>
        public override void LoadDm(string tablename)
        {
            string tablenamevalue = tablename.ToUpper().Trim();
            switch (tablenamevalue)
            {
                case "DM_PR_DETAIL":
                    if (this.DataSet.Tables.IndexOf("DM_PR_DETAIL") < 0)
                    {
                        // An empty PR_DETAIL_TYPE_ID_LIST config leaves out the type restriction.
                        // Otherwise PopulateString turns the list into the IN clause.
                        if (GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PR_DETAIL", "PR_DETAIL_ID,PR_DETAIL_NAME,PRICE_LEVEL_ID,PR_DETAIL_CLASS_ID", "0=1 AND PR_DETAIL_TYPE_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(this.GetConfigValue("PR_DETAIL_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "HR_EMPLOYEE_INFO":
                    if (this.DataSet.Tables.IndexOf("HR_EMPLOYEE_INFO") < 0)
                    {
                        // WORK_PHONE and WORK_EMAIL are renamed to PHONE and EMAIL, and an empty
                        // FAX column is added. This gives employee rows those three column names.
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "HR_EMPLOYEE_INFO", "EMPLOYEE_ID,EMPLOYEE_NAME,WORK_PHONE AS PHONE,'' AS FAX, WORK_EMAIL AS EMAIL", "1=1");
                    }
                    break;
                case "SYS_TRAN":
                    if (this.DataSet.Tables.IndexOf("SYS_TRAN") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN", "TRAN_ID,TRAN_NAME,TRAN_CLASS,TRAN_SUB_CLASS", "ACTIVE=1");
                    }
                    break;
                case "DM_MARKET":
                    if (this.DataSet.Tables.IndexOf("DM_MARKET") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_MARKET", "MARKET_ID,MARKET_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_WAREHOUSE":
                    if (this.DataSet.Tables.IndexOf("DM_WAREHOUSE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_WAREHOUSE", "WAREHOUSE_ID,WAREHOUSE_NAME,ORGANIZATION_ID,ROOM_ID,DEPARTMENT_ID", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM_SOURCE":
                    if (this.DataSet.Tables.IndexOf("DM_ITEM_SOURCE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_SOURCE", "ITEM_SOURCE_ID,ITEM_SOURCE_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_PRICE_LEVEL":
                    if (this.DataSet.Tables.IndexOf("DM_PRICE_LEVEL") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PRICE_LEVEL", "PRICE_LEVEL_ID,PRICE_LEVEL_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_JOB":
                    if (this.DataSet.Tables.IndexOf("DM_JOB") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_JOB", "JOB_ID,JOB_NAME,EXPENSE_ACCOUNT_ID,REQUIRE_QUANTITY", "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_CURRENCY":
                    if (this.DataSet.Tables.IndexOf("DM_CURRENCY") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_CURRENCY", "CURRENCY_ID,CURRENCY_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_ITEM":
                    if (this.DataSet.Tables.IndexOf("DM_ITEM") < 0)
                    {
                        // When ITEM_TYPE_ID_LIST is empty, every active non-parent item is loaded.
                        // Otherwise only items whose ITEM_TYPE_ID is in that list are loaded. Both
                        // branches request the same columns.
                        if (GetConfigValue("ITEM_TYPE_ID_LIST").ToString() == string.Empty)
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ITEM_CLASS1_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM", "ITEM_ID,ITEM_NAME,VAT_TAX_ID,ITEM_CLASS_ID,ITEM_CLASS1_ID,ORIGIN,WARRANTY_PERIOD,UNIT_ID,UNIT_ID_EXTRA,EXPORT_TAX_RATE,LUXURY_TAX_RATE,ACCOUNT_ID_COST,ACCOUNT_ID_SALE_COST,ACCOUNT_ID_INCOME,ACCOUNT_ID_RETURN,COST_METHOD,IS_WAREHOUSE_BALANCE", "ACTIVE=1 AND IS_PARENT=0 AND ITEM_TYPE_ID IN " + GARRERIA.Base.Utilities.Functions.PopulateString(GetConfigValue("ITEM_TYPE_ID_LIST").ToString()));
                        }
                    }
                    break;
                case "DM_ITEM_OP":
                    if (this.DataSet.Tables.IndexOf("DM_ITEM_OP") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ITEM_OP", "ITEM_OP_ID,ITEM_OP_NAME,OP_TYPE,VB_ITEM_OP_ID", "ACTIVE=1 AND IS_PARENT=0");
                    }
                    break;
                case "DM_UNIT":
                    if (this.DataSet.Tables.IndexOf("DM_UNIT") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_UNIT", "UNIT_ID,UNIT_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_TERM":
                    if (this.DataSet.Tables.IndexOf("DM_PAYMENT_TERM") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_TERM", "PAYMENT_TERM_ID,PAYMENT_TERM_NAME,DUE_DATE_TYPE,DUE_DAYS", "ACTIVE=1");
                    }
                    break;
                case "DM_PAYMENT_METHOD":
                    if (this.DataSet.Tables.IndexOf("DM_PAYMENT_METHOD") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_PAYMENT_METHOD", "PAYMENT_METHOD_ID,PAYMENT_METHOD_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_SHIPPING_METHOD":
                    if (this.DataSet.Tables.IndexOf("DM_SHIPPING_METHOD") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_SHIPPING_METHOD", "SHIPPING_METHOD_ID,SHIPPING_METHOD_NAME", "ACTIVE=1");
                    }
                    break;
                case "DM_VEHICLE":
                    if (this.DataSet.Tables.IndexOf("DM_VEHICLE") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VEHICLE", "VEHICLE_ID,VOLUME_COMPARTMENT_1,VOLUME_COMPARTMENT_2,VOLUME_COMPARTMENT_3,VOLUME_COMPARTMENT_4,VOLUME_COMPARTMENT_5,VOLUME_COMPARTMENT_6,VOLUME_COMPARTMENT_7,VOLUME_COMPARTMENT_8,VEHICLE_TYPE_ID", "ACTIVE=1");
                    }
                    break;
                case "DM_VAT_TAX":
                    if (this.DataSet.Tables.IndexOf("DM_VAT_TAX") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_VAT_TAX", "VAT_TAX_ID,VAT_TAX_NAME,VAT_TAX_RATE", "ACTIVE=1");
                    }
                    break;
                case "DM_ACCOUNT":
                    if (this.DataSet.Tables.IndexOf("DM_ACCOUNT") < 0)
                    {
                        // The system variable is cast straight to bool, so it must hold a boolean.
                        // When true, ACCOUNT_NAME becomes name, dash, ACCOUNT_ID_ULS, colon,
                        // ACCOUNT_NAME_ULS. Other columns are the same in both branches.
                        if ((bool)GARRERIAMain.SystemVars.GetSystemVar("SHOW_ACCOUNT_ID_NAME_ULS"))
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME + '-' +  ACCOUNT_ID_ULS + ':'  + ACCOUNT_NAME_ULS as ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                        }
                        else
                        {
                            GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ACCOUNT", "ACCOUNT_ID,ACCOUNT_NAME,IS_PARENT,IS_PR_DETAIL,IS_JOB,IS_EXPENSE,IS_ITEM,IS_VAT,IS_BANK,IS_OOB,BALANCE_TYPE,BANK_NAME,BANK_ACCOUNT,BANK_BRANCH,ACCOUNT_TYPE_ID,PARENT_ACCOUNT_ID,CURRENCY_ID,IS_CHAPTER,IS_CAPITAL_SOURCE", "ACTIVE=1 AND IS_PARENT=0");
                        }
                    }
                    break;
                case "DM_ORGANIZATION":
                    if (this.DataSet.Tables.IndexOf("DM_ORGANIZATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,PARENT_ORGANIZATION_ID,ORGANIZATION_TYPE,IS_POS", "ACTIVE=1");
                    }
                    break;
                case "SEC_USER":
                    if (this.DataSet.Tables.IndexOf("SEC_USER") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SEC_USER", "USER_ID,USER_NAME", "ACTIVE=1");
                    }
                    break;
                // Both names share one case and the guard tests only SYS_TRAN_CALCULATION. A
                // request for either loads both tables together, and once the first exists neither
                // is rebuilt here.
                case "SYS_TRAN_CALCULATION":
                case "SYS_TRAN_CALCULATION_ORIG":
                    if (this.DataSet.Tables.IndexOf("SYS_TRAN_CALCULATION") < 0)
                    {
                        GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "SYS_TRAN_CALCULATION", "FIELD_ID,FORMULA", "TRAN_ID='" + this.TranId + "' and ACTIVE=1");
                        // Copy is taken and renamed before Add, because a DataSet cannot hold two
                        // tables with the same name. The copy is then rewritten so the original
                        // table keeps its own fields and formulas.
                        DataTable newTable = this.DataSet.Tables["SYS_TRAN_CALCULATION"].Copy();
                        newTable.TableName = "SYS_TRAN_CALCULATION_ORIG";
                        this.DataSet.Tables.Add(newTable);
                        // Renames the eight amount fields to their _ORIG columns. Each row's
                        // FIELD_ID can match at most one of these tests, because the new names
                        // never equal a later test value.
                        foreach (DataRow R in this.DataSet.Tables["SYS_TRAN_CALCULATION_ORIG"].Rows)
                        {
                            if (R["FIELD_ID"].ToString().Trim() == "UNIT_PRICE")
                            {
                                R["FIELD_ID"] = "UNIT_PRICE_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "AMOUNT")
                            {
                                R["FIELD_ID"] = "AMOUNT_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "VAT_INCOME_AMOUNT")
                            {
                                R["FIELD_ID"] = "VAT_INCOME_AMOUNT_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "VAT_TAX_AMOUNT")
                            {
                                R["FIELD_ID"] = "VAT_TAX_AMOUNT_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "DISCOUNT_AMOUNT")
                            {
                                R["FIELD_ID"] = "DISCOUNT_AMOUNT_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "LUX_TAX_AMOUNT")
                            {
                                R["FIELD_ID"] = "LUX_TAX_AMOUNT_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "EXPORT_TAX_AMOUNT")
                            {
                                R["FIELD_ID"] = "EXPORT_TAX_AMOUNT_ORIG";
                            }
                            if (R["FIELD_ID"].ToString().Trim() == "TOTAL_AMOUNT")
                            {
                                R["FIELD_ID"] = "TOTAL_AMOUNT_ORIG";
                            }
                            // The dots around each name stop partial matches. For example
                            // ".AMOUNT." does not occur inside ".TOTAL_AMOUNT.", and
                            // ".UNIT_PRICE_ORIG." no longer matches ".UNIT_PRICE.". A formula text
                            // "a.UNIT_PRICE.b" becomes "a.UNIT_PRICE_ORIG.b", and a name with no
                            // dots on both sides is left unchanged.
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".UNIT_PRICE.", ".UNIT_PRICE_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".AMOUNT.", ".AMOUNT_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".VAT_INCOME_AMOUNT.", ".VAT_INCOME_AMOUNT_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".VAT_TAX_AMOUNT.", ".VAT_TAX_AMOUNT_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".DISCOUNT_AMOUNT.", ".DISCOUNT_AMOUNT_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".LUX_TAX_AMOUNT.", ".LUX_TAX_AMOUNT_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".EXPORT_TAX_AMOUNT.", ".EXPORT_TAX_AMOUNT_ORIG.");
                            R["FORMULA"] = R["FORMULA"].ToString().Replace(".TOTAL_AMOUNT.", ".TOTAL_AMOUNT_ORIG.");
                            // Committing the rewritten rows keeps them in the Unchanged state,
                            // like rows that came straight from the load.
                            R.AcceptChanges();
                        }
                    }
                    break;
            }
        }

    }
}
