/*
 * Reconciles POS sale and purchase records for a date range between the local database
 * (GARRERIAMain.DbMain) and a remote store reached through a Communicate object built from a
 * configured service URL. Execute works out the organization filter and the URL, builds
 * mCommunicate, then runs CheckPosSale and CheckPosPurchase. Each of those loads the same columns
 * from both sides and keys them by primary key. It deletes rows that exist only remotely, and
 * passes every local row that is missing remotely or differs in a compared field to
 * Functions.LogData. CheckVoucher repeats this pattern for vouchers, and CheckBalance does so for
 * balances, except that it re-saves differing rows through business entities; CheckLock and
 * RemoveRedundancy work only against local data. The date bounds and filter set in the constructor
 * and Execute are shared by all checks, and every check that uses mCommunicate needs Execute to
 * have assigned it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;

namespace GARRERIA.POSUI.Systems
{
    /// <summary>
    /// Derives from CheckSyncData and overrides Execute. An instance is bound to one GARRERIAMain
    /// and one date range at construction, and every query it issues reuses those values, so
    /// checking another range takes a new instance.
    /// </summary>
    public class CheckSyncDataPos: GARRERIA.Base.Systems.CheckSyncData 
    {
        /// <summary>
        /// Gateway to the remote store: DoLoadDataTable reads remote rows and ExecuteNonQuery
        /// deletes them. It stays null until Execute builds it, so none of the Check methods that
        /// use it may run before Execute has passed its configuration tests.
        /// </summary>
        private GARRERIA.Base.TransferData.Communicate mCommunicate;
        /// <summary>
        /// Application context that supplies DbMain for local queries, UserInfo.OrganizationID,
        /// TableManager, ExceptionManager and Sys_Lock. The field has the same name as its type.
        /// </summary>
        private GARRERIAMain GARRERIAMain;
        /// <summary>
        /// Inclusive bounds of the range: every date-filtered query uses &gt;= daystart and &lt;=
        /// dayend. Each bound is rendered through Functions.ParseDate and spliced into the SQL
        /// text.
        /// </summary>
        private DateTime daystart, dayend;
        /// <summary>
        /// SQL predicate text spliced after WHERE in the sale and purchase queries. The default '
        /// 1=1 ' matches every row, so a query built before Execute replaces it would not be
        /// limited by organization.
        /// </summary>
        private string mOrganizationFilter=" 1=1 ";
        /// <summary>
        /// Remote service URL read from the OO_SERVICE_URL app setting. An empty value makes
        /// Execute fall back to the SERVICE_URL entry of the transfer service's own config file.
        /// </summary>
        private string mServiceURL = string.Empty;
        /// <summary>
        /// Stores the context and the two bounds only; no database or network work happens until
        /// Execute runs.
        /// </summary>
        public CheckSyncDataPos(GARRERIAMain ftsmain,DateTime day_start, DateTime day_end)
        {
            daystart = day_start;
            dayend = day_end;
            GARRERIAMain = ftsmain;
        }

        /// <summary>
        /// Runs the sale check and then the purchase check. It does nothing when the current user's
        /// organization is not found in DM_ORGANIZATION. It throws
        /// MSG_TRANSFER_SERVICE_CONFIG_NOT_AVAILABLE when neither a URL setting nor the service
        /// config file is present. Exceptions from loading or deleting propagate, so a failure
        /// inside CheckPosSale means CheckPosPurchase does not run.
        /// </summary>
        public override void Execute()
        {
            // Only the schema of DM_ORGANIZATION is needed here. It is handed to
            // GetOrganizationFilter, whose result becomes mOrganizationFilter for all later sale
            // and purchase queries.
            DataTable table = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            // Rows matching the current OrganizationID. This is used below only as an existence
            // test, and zero rows ends Execute without any error.
            DataTable organization_table = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            mOrganizationFilter = GARRERIA.Base.Business.Dm_Organization.GetOrganizationFilter(GARRERIAMain, table);
            // Opens the running executable's own configuration; ConfigurationUserLevel.None means
            // no per-user file is merged in.
            System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
            try
            {
                // If OO_SERVICE_URL is absent, the Settings indexer returns null and reading Value
                // throws. The empty catch swallows that and leaves mServiceURL empty, which routes
                // control to the config-file branch below.
                mServiceURL = config.AppSettings.Settings["OO_SERVICE_URL"].Value;
            }
            catch (Exception)
            {
            }
            if (organization_table.Rows.Count > 0)
            {
                // Proceeds when either source of a URL exists. File.Exists is evaluated first, but
                // a non-empty OO_SERVICE_URL always wins in the branch below; the file is opened
                // only when the setting is empty.
                if (System.IO.File.Exists(GARRERIA.Base.Utilities.Functions.GetPathName() + "Service\\GARRERIA.TransferData.exe.config") || mServiceURL != string.Empty) //Kiểm tra xem có tồn tại file khai báo config service hay không 
                {
                    if (mServiceURL != string.Empty)
                    {
                        mCommunicate = new GARRERIA.Base.TransferData.Communicate(GARRERIAMain, mServiceURL);
                    }
                    else
                    {
                        // Reads the transfer service config as plain XML rather than through
                        // ConfigurationManager. If the appSettings entry with key SERVICE_URL or
                        // its value attribute is missing, SelectSingleNode or the Attributes
                        // indexer returns null. The resulting NullReferenceException is not caught
                        // here.
                        System.Xml.XmlDocument configFile = new System.Xml.XmlDocument();
                        configFile.Load(GARRERIA.Base.Utilities.Functions.GetPathName() + "Service\\GARRERIA.TransferData.exe.config");
                        mCommunicate = new GARRERIA.Base.TransferData.Communicate(GARRERIAMain, configFile.DocumentElement.SelectSingleNode("/configuration/appSettings/add[@key='SERVICE_URL']").Attributes["value"].Value);
                    }
                    // Sale runs before purchase. Both use the same mCommunicate, filter and dates,
                    // and neither reads the other's results.
                    CheckPosSale();
                    CheckPosPurchase();
                }
                else
                    throw new GARRERIAException("MSG_TRANSFER_SERVICE_CONFIG_NOT_AVAILABLE");
            }
        }

        /// <summary>
        /// Calls CheckLockByModule for POS_CASHBANK, POS_SALE and POS_BUY, first at daystart and
        /// then at dayend, six calls in all. What a lock means for the caller is decided inside
        /// Sys_Lock; an exception from any call stops the calls after it.
        /// </summary>
        private void CheckLock()
        {
            GARRERIAMain.Sys_Lock.CheckLockByModule(ModuleList.POS_CASHBANK, daystart);
            GARRERIAMain.Sys_Lock.CheckLockByModule(ModuleList.POS_SALE, daystart);
            GARRERIAMain.Sys_Lock.CheckLockByModule(ModuleList.POS_BUY, daystart);
            GARRERIAMain.Sys_Lock.CheckLockByModule(ModuleList.POS_CASHBANK, dayend);
            GARRERIAMain.Sys_Lock.CheckLockByModule(ModuleList.POS_SALE, dayend);
            GARRERIAMain.Sys_Lock.CheckLockByModule(ModuleList.POS_BUY, dayend);
           
        }

        /// <summary>
        /// Works only against the local database through DbMain. It first deletes posting rows
        /// whose source document line no longer appears in its view, then realigns PR_DETAIL_ID
        /// references. Each statement is a separate ExecuteNonQuery, and every one carries the same
        /// NOT EXISTS test on SYS_SYSTEMVAR. When WORKSTATION_ID holds any of the listed values,
        /// the whole method changes nothing.
        /// </summary>
        private void RemoveRedundancy()
        {
            #region Xóa các phát sinh ledger/warehouse/vat_transaction thừa
            // A LEDGER row survives only if POS_SALE_VIEW has a row with the same tran_id, with
            // pr_key_ctu equal to ledger.pr_key and pr_key equal to pr_key_detail. For example, a
            // POS_SALE_XB ledger row whose detail line is gone from the view has no match and is
            // deleted. Rows with any other tran_id, including POS_SALE_XBL, are never touched by
            // this statement.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("delete from ledger where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from pos_sale_view where ledger.tran_id=pos_sale_view.tran_id and ledger.pr_key=pos_sale_view.pr_key_ctu and ledger.pr_key_detail=pos_sale_view.pr_key) and ledger.tran_id IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from WAREHOUSE where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from pos_sale_view where WAREHOUSE.tran_id=pos_sale_view.tran_id and WAREHOUSE.pr_key=pos_sale_view.pr_key_ctu and WAREHOUSE.pr_key_detail=pos_sale_view.pr_key) and WAREHOUSE.tran_id IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));
            // VAT rows are matched on tran_id_ORIG and pr_key_ORIG against the view's header key
            // only. Any remaining view row with that pr_key_ctu keeps every VAT row of the
            // document.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from VAT_TRANSACTION WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from pos_sale_view where VAT_TRANSACTION.tran_id_ORIG=pos_sale_view.tran_id and VAT_TRANSACTION.pr_key_ORIG=pos_sale_view.pr_key_ctu) and VAT_TRANSACTION.tran_id_ORIG IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));

            // The same three deletes are repeated against POS_PURCHASE_VIEW for the codes
            // POS_PURCHASE, POS_PURCHASE_NK and POS_PURCHASE_RTN.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("delete from ledger where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from pos_purchase_view where ledger.tran_id=pos_purchase_view.tran_id and ledger.pr_key=pos_purchase_view.pr_key_ctu and ledger.pr_key_detail=pos_purchase_view.pr_key) and ledger.tran_id IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from WAREHOUSE where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from pos_purchase_view where WAREHOUSE.tran_id=pos_purchase_view.tran_id and WAREHOUSE.pr_key=pos_purchase_view.pr_key_ctu and WAREHOUSE.pr_key_detail=pos_purchase_view.pr_key) and WAREHOUSE.tran_id IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from VAT_TRANSACTION WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from pos_purchase_view where VAT_TRANSACTION.tran_id_ORIG=pos_purchase_view.tran_id and VAT_TRANSACTION.pr_key_ORIG=pos_purchase_view.pr_key_ctu) and VAT_TRANSACTION.tran_id_ORIG IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));

            // Cash and bank codes are checked against VOUCHER_VIEW. Only LEDGER and
            // VAT_TRANSACTION are cleaned for them; there is no WAREHOUSE delete for these codes.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("delete from ledger where ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and not exists(select 'true' from voucher_view where ledger.tran_id=voucher_view.tran_id and ledger.pr_key=voucher_view.pr_key_ctu and ledger.pr_key_detail=voucher_view.pr_key) and ledger.tran_id IN ('POS_PC','POS_PT','POS_TTNH','POS_CTK') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from VAT_TRANSACTION WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' AND not exists(select 'true' from voucher_view where VAT_TRANSACTION.tran_id_ORIG=voucher_view.tran_id and VAT_TRANSACTION.pr_key_ORIG=voucher_view.pr_key_ctu) and VAT_TRANSACTION.tran_id_ORIG IN ('POS_PC','POS_PT','POS_TTNH','POS_CTK') AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))"));
            #endregion

            #region Cập nhật lại tham chiếu
            // Copies PR_DETAIL_ID from POS_PURCHASE_VIEW onto matching LEDGER rows where the two
            // differ. The outer EXISTS repeats the subquery so that rows with no differing match
            // are left alone rather than set to NULL by an empty scalar subquery. Because <> with
            // a NULL on either side is not true, rows where either PR_DETAIL_ID is NULL are
            // skipped. Accounts starting with 133 or 3331 are excluded, and unlike the deletes
            // there is no ORGANIZATION_ID condition.
            string strsql = @"UPDATE LEDGER SET PR_DETAIL_ID=(SELECT PR_DETAIL_ID FROM
                POS_PURCHASE_VIEW WHERE LEDGER.TRAN_ID=POS_PURCHASE_VIEW.TRAN_ID AND
                LEDGER.PR_KEY=POS_PURCHASE_VIEW.PR_KEY_CTU AND
                LEDGER.PR_KEY_DETAIL = POS_PURCHASE_VIEW.PR_KEY AND POS_PURCHASE_VIEW.PR_DETAIL_ID <> LEDGER.PR_DETAIL_ID)
                WHERE EXISTS(SELECT PR_DETAIL_ID FROM
                POS_PURCHASE_VIEW WHERE LEDGER.TRAN_ID=POS_PURCHASE_VIEW.TRAN_ID AND
                LEDGER.PR_KEY=POS_PURCHASE_VIEW.PR_KEY_CTU AND
                LEDGER.PR_KEY_DETAIL = POS_PURCHASE_VIEW.PR_KEY AND POS_PURCHASE_VIEW.PR_DETAIL_ID <> LEDGER.PR_DETAIL_ID)
                AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))
                and ACCOUNT_ID not like '133%' and ACCOUNT_ID not like '3331%'";
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strsql));

            // Same realignment of LEDGER.PR_DETAIL_ID, this time against POS_SALE_VIEW.
            strsql = @"UPDATE LEDGER SET PR_DETAIL_ID=(SELECT PR_DETAIL_ID FROM
                POS_SALE_VIEW WHERE LEDGER.TRAN_ID=POS_SALE_VIEW.TRAN_ID AND
                LEDGER.PR_KEY=POS_SALE_VIEW.PR_KEY_CTU AND
                LEDGER.PR_KEY_DETAIL = POS_SALE_VIEW.PR_KEY AND POS_SALE_VIEW.PR_DETAIL_ID <> LEDGER.PR_DETAIL_ID)
                WHERE EXISTS(SELECT PR_DETAIL_ID FROM
                POS_SALE_VIEW WHERE LEDGER.TRAN_ID=POS_SALE_VIEW.TRAN_ID AND
                LEDGER.PR_KEY=POS_SALE_VIEW.PR_KEY_CTU AND
                LEDGER.PR_KEY_DETAIL = POS_SALE_VIEW.PR_KEY AND POS_SALE_VIEW.PR_DETAIL_ID <> LEDGER.PR_DETAIL_ID)
                AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))
                and ACCOUNT_ID not like '133%' and ACCOUNT_ID not like '3331%'";
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strsql));
            // Brings REC_PR_DETAIL_ID into line with PR_DETAIL_ID on POS_SALE rows. Example: REC
            // 'A' with PR 'B' becomes 'B'. REC NULL with PR 'B' is left NULL, because the <> test
            // is unknown rather than true.
            strsql = @"UPDATE POS_SALE SET REC_PR_DETAIL_ID = PR_DETAIL_ID WHERE REC_PR_DETAIL_ID <> PR_DETAIL_ID 
                AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))";
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strsql));
            // Same copy for POS_PURCHASE, under the same NULL rule.
            strsql = @"UPDATE POS_PURCHASE SET REC_PR_DETAIL_ID = PR_DETAIL_ID WHERE REC_PR_DETAIL_ID <> PR_DETAIL_ID
                AND NOT EXISTS(SELECT 'TRUE' FROM SYS_SYSTEMVAR WHERE VAR_NAME='WORKSTATION_ID' AND VAR_VALUE IN ('0','3','5','7','8'))";
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand(strsql));
            #endregion

        }

        /// <summary>
        /// Reconciles sale documents across five table pairs: POS_SALE, POS_SALE_DETAIL, LEDGER,
        /// WAREHOUSE and VAT_TRANSACTION. Remote tables come from mCommunicate and local ones from
        /// DbMain with identical SQL text, so the column sets line up. The work runs in three
        /// phases: find remote-only keys, delete them remotely one statement per key, then compare
        /// each local row with its remote twin and hand missing or changed ones to LogData. The
        /// method issues no writes through DbMain itself.
        /// </summary>
        private void CheckPosSale()
        {
            DataTable record_table, local_table;
            DataTable record_table_detail, local_table_detail;
            DataTable record_table_ledger, local_table_ledger;
            DataTable record_table_stock, local_table_stock;
            DataTable record_table_vat_transaction, local_table_vat_transaction;

            // Master rows matching the organization filter with TRAN_DATE inside the inclusive
            // range. TRAN_ID and TRAN_NO are loaded only to build log messages.
            record_table = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO,PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID from POS_SALE WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend), "POS_SALE");
            // Setting PrimaryKey is what lets Rows.Find look rows up by PR_KEY. It throws if the
            // loaded rows repeat a key, and Find would throw MissingPrimaryKeyException without
            // it.
            record_table.PrimaryKey = new DataColumn[] { record_table.Columns["PR_KEY"] };
            local_table = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO,PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID from POS_SALE WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend)), "POS_SALE");
            local_table.PrimaryKey = new DataColumn[] { local_table.Columns["PR_KEY"] };

            // Detail rows are not date-filtered themselves. They are picked through EXISTS on a
            // parent POS_SALE (FR_KEY = PR_KEY) that passes the same organization and date tests,
            // so details follow their master in or out of the range on both sides.
            record_table_detail = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT,FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from POS_SALE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY AND " + mOrganizationFilter + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + ")", "POS_SALE_DETAIL");
            record_table_detail.PrimaryKey = new DataColumn[] { record_table_detail.Columns["PR_KEY"] };
            local_table_detail = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT,FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from POS_SALE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM POS_SALE WHERE POS_SALE.PR_KEY=POS_SALE_DETAIL.FR_KEY AND " + mOrganizationFilter + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + ")"), "POS_SALE_DETAIL");
            local_table_detail.PrimaryKey = new DataColumn[] { local_table_detail.Columns["PR_KEY"] };

            // Ledger postings are selected by their own TRAN_DATE and five sale transaction codes,
            // not by linking to POS_SALE. A posting is therefore included or excluded on its own
            // date. Rows are keyed by PR_KEY_LEDGER.
            record_table_ledger = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER  WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND TRAN_ID IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK','POS_SALE_XBL')", "LEDGER");
            record_table_ledger.PrimaryKey = new DataColumn[] { record_table_ledger.Columns["PR_KEY_LEDGER"] };
            local_table_ledger = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER  WHERE  " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND TRAN_ID IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK','POS_SALE_XBL')"), "LEDGER");
            local_table_ledger.PrimaryKey = new DataColumn[] { local_table_ledger.Columns["PR_KEY_LEDGER"] };

            // The key column is requested as PR_KEY_warehouse but read later as PR_KEY_WAREHOUSE.
            // DataColumnCollection lookups fall back to a case-insensitive match, so both
            // spellings resolve to the same column.
            record_table_stock = mCommunicate.DoLoadDataTable("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT from warehouse  WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND TRAN_ID IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK','POS_SALE_XBL')", "warehouse");
            record_table_stock.PrimaryKey = new DataColumn[] { record_table_stock.Columns["PR_KEY_warehouse"] };
            local_table_stock = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT from warehouse  WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND TRAN_ID IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK','POS_SALE_XBL')"), "warehouse");
            local_table_stock.PrimaryKey = new DataColumn[] { local_table_stock.Columns["PR_KEY_warehouse"] };

            // VAT rows are filtered on TRAN_DATE_ORIG and TRAN_ID_ORIG, the date and code of the
            // originating document, rather than on a date of their own.
            record_table_vat_transaction = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID from vat_transaction  WHERE  " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(daystart) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(dayend) + "  AND TRAN_ID_ORIG IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK','POS_SALE_XBL')", "vat_transaction");
            record_table_vat_transaction.PrimaryKey = new DataColumn[] { record_table_vat_transaction.Columns["PR_KEY"] };
            local_table_vat_transaction = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID from vat_transaction  WHERE  " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(daystart) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(dayend) + "  AND TRAN_ID_ORIG IN ('POS_SALE_XB','POS_SALE_XKKVCNB','POS_SALE_XK','POS_SALE_XCK','POS_SALE_XBL')"), "vat_transaction");
            local_table_vat_transaction.PrimaryKey = new DataColumn[] { local_table_vat_transaction.Columns["PR_KEY"] };

            // One list per table collects keys that exist remotely but not locally. The deletes
            // run only after all five lists are filled.
            List<Guid> removelistmaster = new List<Guid>();
            List<Guid> removelistdetail = new List<Guid>();
            List<Guid> removelistledger = new List<Guid>();
            List<Guid> removeliststockledger = new List<Guid>();
            List<Guid> removelistvattransaction = new List<Guid>();

            //Kiểm tra master dư thừa
            foreach (DataRow irecord in record_table.Rows)
            {
                // Find returns null when the local side has no row with this PR_KEY within the
                // same filter and range. The later cast requires PR_KEY to come back as a Guid;
                // any other type throws InvalidCastException.
                if (local_table.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    try
                    {
                        // DataRow indexers yield DBNull rather than null, so ?. never
                        // short-circuits here, and a DBNull prints as an empty string. For
                        // example, an empty TRAN_NO gives 'POS_SALE_XB-'. The empty catch keeps a
                        // logging failure from stopping the check.
                        GARRERIAMain.ExceptionManager.LogError(irecord["TRAN_ID"]?.ToString()+"-"+irecord["TRAN_NO"]?.ToString());
                    }
                    catch (Exception)
                    {
                    }
                    removelistmaster.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra detail dư thừa
            foreach (DataRow irecord in record_table_detail.Rows)
            {
                // The detail, ledger, warehouse and VAT loops only queue keys. Only the master
                // loop writes an error entry for remote-only rows.
                if (local_table_detail.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistdetail.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra ledger dư thừa
            foreach (DataRow irecord in record_table_ledger.Rows)
            {
                if (local_table_ledger.Rows.Find(irecord["PR_KEY_LEDGER"]) == null)
                {
                    removelistledger.Add((Guid)irecord["PR_KEY_LEDGER"]);
                }
            }

            //Kiểm tra stock ledger dư thừa
            foreach (DataRow irecord in record_table_stock.Rows)
            {
                if (local_table_stock.Rows.Find(irecord["PR_KEY_WAREHOUSE"]) == null)
                {
                    removeliststockledger.Add((Guid)irecord["PR_KEY_WAREHOUSE"]);
                }
            }

            //kiểm tra vat transaction dư thừa
            foreach (DataRow irecord in record_table_vat_transaction.Rows)
            {
                if (local_table_vat_transaction.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistvattransaction.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Xóa các master dư thừa
            foreach (Guid ibl in removelistmaster)
            {
                // Deletes go out one statement per key, in this order: master, detail, ledger,
                // warehouse, VAT. A failed call throws and leaves the remaining keys and the whole
                // compare phase unprocessed. Deletes already sent are not undone by this method.
                mCommunicate.ExecuteNonQuery("delete from POS_SALE WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các detail dư thừa
            foreach (Guid ibl in removelistdetail)
            {
                mCommunicate.ExecuteNonQuery("delete from POS_SALE_DETAIL WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các ledger dư thừa
            foreach (Guid ibl in removelistledger)
            {
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + ibl.ToString() + "'");
            }

            //Xóa các stock ledger dư thừa
            foreach (Guid ibl in removeliststockledger)
            {
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE WHERE PR_KEY_WAREHOUSE='" + ibl.ToString() + "'");
            }

            //Xóa vat transaction dư thừa
            foreach (Guid ibl in removelistvattransaction)
            {
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            // Compare phase: walks local rows so that rows missing remotely are caught as well as
            // changed ones. A local row with no remote match goes straight to LogData without an
            // error entry. A matched row goes there only if one of the listed fields differs.
            foreach (DataRow row in local_table.Rows)
            {
                DataRow record_row = record_table.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // Each field is cast before comparing, so both sides must hold non-null values
                    // of that type; a DBNull in a compared column throws InvalidCastException.
                    // String != is ordinal and case-sensitive, so 'WH1' against 'wh1' counts as a
                    // change. DateTime != compares ticks, so a time-of-day difference counts too.
                    // TRAN_ID is loaded but not compared.
                    if ((DateTime)record_row["TRAN_DATE"] != (DateTime)row["TRAN_DATE"]
                        || (string)record_row["TRAN_NO"] != (string)row["TRAN_NO"]
                        || (string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_OP_ID"] != (string)row["ITEM_OP_ID"]
                        || (string)record_row["ITEM_SOURCE_ID"] != (string)row["ITEM_SOURCE_ID"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        )
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(row["TRAN_ID"]?.ToString() + "-" + row["TRAN_NO"]?.ToString());
                        }
                        catch (Exception)
                        {
                        }
                        // The call carries the table name, key column, key type and key value,
                        // which is enough to identify the one local row.
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_SALE", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_SALE", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }

            // Details are matched by their own PR_KEY, whether or not their master matched.
            foreach (DataRow row in local_table_detail.Rows)
            {
                DataRow record_row = record_table_detail.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // Decimal != compares numeric value, not scale: 10.0 and 10.00 are equal,
                    // while 10.00 and 9.99 differ. FR_KEY is loaded but not compared, so a detail
                    // whose only change is its master is not flagged. Changed details get LogData
                    // with no error entry.
                    if ((string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["QUANTITY_WH"] != (decimal)row["QUANTITY_WH"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (decimal)record_row["VAT_TAX_AMOUNT"] != (decimal)row["VAT_TAX_AMOUNT"]
                        || (decimal)record_row["FIXED_AMOUNT"] != (decimal)row["FIXED_AMOUNT"]
                        || (string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_OP_ID"] != (string)row["ITEM_OP_ID"]
                         || (string)record_row["UNIT_ID"] != (string)row["UNIT_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_SALE_DETAIL", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_SALE_DETAIL", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }

            // Ledger rows are matched by PR_KEY_LEDGER. A difference produces both an error entry
            // and LogData; a missing remote row produces LogData only.
            foreach (DataRow row in local_table_ledger.Rows)
            {
                DataRow record_row = record_table_ledger.Rows.Find(row["PR_KEY_LEDGER"]);
                if (record_row != null)
                {
                    // PR_KEY, PR_KEY_DETAIL, TRAN_ID, TRAN_NO and JOB_ID are loaded but left out
                    // of this test, so a change confined to those columns is not flagged.
                    if ((string)record_row["ACCOUNT_ID"] != (string)row["ACCOUNT_ID"]
                        || (string)record_row["ACCOUNT_ID_CONTRA"] != (string)row["ACCOUNT_ID_CONTRA"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        || (string)record_row["EXPENSE_ID"] != (string)row["EXPENSE_ID"]
                        )
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(row["TRAN_ID"]?.ToString() + "-" + row["TRAN_NO"]?.ToString());
                        }
                        catch (Exception)
                        {
                        }
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                }
            }

            // Warehouse rows follow the same pattern as the ledger: an error entry plus LogData on
            // a difference, and LogData alone when the remote row is missing.
            foreach (DataRow row in local_table_stock.Rows)
            {
                DataRow record_row = record_table_stock.Rows.Find(row["PR_KEY_WAREHOUSE"]);
                if (record_row != null)
                {
                    // UNIT_PRICE, PR_KEY, PR_KEY_DETAIL and TRAN_NO are loaded but not compared. A
                    // row whose only difference is UNIT_PRICE is not flagged.
                    if ((string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_SOURCE_ID"] != (string)row["ITEM_SOURCE_ID"]
                        || (string)record_row["ITEM_OP_ID"] != (string)row["ITEM_OP_ID"]
                        )
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(row["TRAN_ID"]?.ToString() + "-" + row["TRAN_NO"]?.ToString());
                        }
                        catch (Exception)
                        {
                        }
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, row["PR_KEY_WAREHOUSE"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, row["PR_KEY_WAREHOUSE"]);
                }
            }

            // VAT rows are matched by PR_KEY, and differences here produce LogData without an
            // error entry.
            foreach (DataRow row in local_table_vat_transaction.Rows)
            {
                DataRow record_row = record_table_vat_transaction.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // Seven fields are compared; PR_KEY_ORIG and TRAN_ID_ORIG are not among them.
                    // The casts mean a DBNull in any compared column throws.
                    if ((DateTime)record_row["TRAN_DATE_ORIG"] != (DateTime)row["TRAN_DATE_ORIG"]
                        || (string)record_row["VAT_TRAN_NO"] != (string)row["VAT_TRAN_NO"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["AMOUNT_ITEM"] != (decimal)row["AMOUNT_ITEM"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["VAT_TAX_ID"] != (string)row["VAT_TAX_ID"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Mirrors CheckPosSale for purchase documents. It uses POS_PURCHASE and
        /// POS_PURCHASE_DETAIL with the codes POS_PURCHASE, POS_PURCHASE_NK and POS_PURCHASE_RTN.
        /// The load, delete and compare phases, and the fields compared, match the sale check.
        /// </summary>
        private void CheckPosPurchase()
        {
            DataTable record_table, local_table;
            DataTable record_table_detail, local_table_detail;
            DataTable record_table_ledger, local_table_ledger;
            DataTable record_table_stock, local_table_stock;
            DataTable record_table_vat_transaction, local_table_vat_transaction;

            // Here every ORGANIZATION_ID in the filter text is replaced by
            // POS_PURCHASE.ORGANIZATION_ID, using an ordinal, case-sensitive match. This ties the
            // column to POS_PURCHASE, including inside the detail query's EXISTS. A filter
            // containing ORGANIZATION_ID='X' becomes POS_PURCHASE.ORGANIZATION_ID='X', while the
            // default ' 1=1 ' is unchanged.
            record_table = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO,PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID from POS_PURCHASE WHERE " + mOrganizationFilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend), "POS_PURCHASE");
            record_table.PrimaryKey = new DataColumn[] { record_table.Columns["PR_KEY"] };
            local_table = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO,PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID from POS_PURCHASE WHERE " + mOrganizationFilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend)), "POS_PURCHASE");
            local_table.PrimaryKey = new DataColumn[] { local_table.Columns["PR_KEY"] };

            // Detail rows qualify only through a parent POS_PURCHASE in range, with the same
            // rewritten filter on both sides.
            record_table_detail = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT,FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from POS_PURCHASE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM POS_PURCHASE WHERE POS_PURCHASE.PR_KEY=POS_PURCHASE_DETAIL.FR_KEY AND " + mOrganizationFilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + ")", "POS_PURCHASE_DETAIL");
            record_table_detail.PrimaryKey = new DataColumn[] { record_table_detail.Columns["PR_KEY"] };
            local_table_detail = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT,FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from POS_PURCHASE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM POS_PURCHASE WHERE POS_PURCHASE.PR_KEY=POS_PURCHASE_DETAIL.FR_KEY AND " + mOrganizationFilter.Replace("ORGANIZATION_ID", "POS_PURCHASE.ORGANIZATION_ID") + " and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + ")"), "POS_PURCHASE_DETAIL");
            local_table_detail.PrimaryKey = new DataColumn[] { local_table_detail.Columns["PR_KEY"] };

            // The ledger, warehouse and VAT queries read a single table each and use
            // mOrganizationFilter unchanged, narrowed by the three purchase codes.
            record_table_ledger = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER  WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND tran_id IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN')", "LEDGER");
            record_table_ledger.PrimaryKey = new DataColumn[] { record_table_ledger.Columns["PR_KEY_LEDGER"] };
            local_table_ledger = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER  WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND tran_id IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN')"), "LEDGER");
            local_table_ledger.PrimaryKey = new DataColumn[] { local_table_ledger.Columns["PR_KEY_LEDGER"] };

            record_table_stock = mCommunicate.DoLoadDataTable("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT from warehouse  WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND tran_id IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN')", "warehouse");
            record_table_stock.PrimaryKey = new DataColumn[] { record_table_stock.Columns["PR_KEY_warehouse"] };
            local_table_stock = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT from warehouse  WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= " + Functions.ParseDate(dayend) + " AND tran_id IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN')"), "warehouse");
            local_table_stock.PrimaryKey = new DataColumn[] { local_table_stock.Columns["PR_KEY_warehouse"] };

            record_table_vat_transaction = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID from vat_transaction  WHERE  " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(daystart) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(dayend) + " AND tran_id_ORIG IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN')", "vat_transaction");
            record_table_vat_transaction.PrimaryKey = new DataColumn[] { record_table_vat_transaction.Columns["PR_KEY"] };
            local_table_vat_transaction = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID from vat_transaction  WHERE " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(daystart) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(dayend) + " AND tran_id_ORIG IN ('POS_PURCHASE','POS_PURCHASE_NK','POS_PURCHASE_RTN')"), "vat_transaction");
            local_table_vat_transaction.PrimaryKey = new DataColumn[] { local_table_vat_transaction.Columns["PR_KEY"] };

            // Same per-table lists of remote-only keys as in the sale check, filled before any
            // delete runs.
            List<Guid> removelistmaster = new List<Guid>();
            List<Guid> removelistdetail = new List<Guid>();
            List<Guid> removelistledger = new List<Guid>();
            List<Guid> removeliststockledger = new List<Guid>();
            List<Guid> removelistvattransaction = new List<Guid>();

            //Kiểm tra master dư thừa
            foreach (DataRow irecord in record_table.Rows)
            {
                // Remote masters absent locally get a TRAN_ID-TRAN_NO error entry before being
                // queued for deletion; the other tables only queue keys.
                if (local_table.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(irecord["TRAN_ID"]?.ToString() + "-" + irecord["TRAN_NO"]?.ToString());
                    }
                    catch (Exception)
                    {
                    }
                    removelistmaster.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra detail dư thừa
            foreach (DataRow irecord in record_table_detail.Rows)
            {
                if (local_table_detail.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistdetail.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra ledger dư thừa
            foreach (DataRow irecord in record_table_ledger.Rows)
            {
                if (local_table_ledger.Rows.Find(irecord["PR_KEY_LEDGER"]) == null)
                {
                    removelistledger.Add((Guid)irecord["PR_KEY_LEDGER"]);
                }
            }

            //Kiểm tra stock ledger dư thừa
            foreach (DataRow irecord in record_table_stock.Rows)
            {
                if (local_table_stock.Rows.Find(irecord["PR_KEY_WAREHOUSE"]) == null)
                {
                    removeliststockledger.Add((Guid)irecord["PR_KEY_WAREHOUSE"]);
                }
            }

            //kiểm tra vat transaction dư thừa
            foreach (DataRow irecord in record_table_vat_transaction.Rows)
            {
                if (local_table_vat_transaction.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistvattransaction.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Xóa các master dư thừa
            foreach (Guid ibl in removelistmaster)
            {
                // Purchase deletes follow the same order (master, detail, ledger, warehouse, VAT),
                // one remote call per key; a throw stops everything after it.
                mCommunicate.ExecuteNonQuery("delete from POS_PURCHASE WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các detail dư thừa
            foreach (Guid ibl in removelistdetail)
            {
                mCommunicate.ExecuteNonQuery("delete from POS_PURCHASE_DETAIL WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các ledger dư thừa
            foreach (Guid ibl in removelistledger)
            {
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + ibl.ToString() + "'");
            }

            //Xóa các stock ledger dư thừa
            foreach (Guid ibl in removeliststockledger)
            {
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE WHERE PR_KEY_WAREHOUSE='" + ibl.ToString() + "'");
            }

            //Xóa vat transaction dư thừa
            foreach (Guid ibl in removelistvattransaction)
            {
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            // Local purchase masters are compared on date, number, warehouse, ITEM_OP_ID,
            // ITEM_SOURCE_ID and PR_DETAIL_ID. A missing remote twin gets LogData only.
            foreach (DataRow row in local_table.Rows)
            {
                DataRow record_row = record_table.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    if ((DateTime)record_row["TRAN_DATE"] != (DateTime)row["TRAN_DATE"]
                        || (string)record_row["TRAN_NO"] != (string)row["TRAN_NO"]
                        || (string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_OP_ID"] != (string)row["ITEM_OP_ID"]
                        || (string)record_row["ITEM_SOURCE_ID"] != (string)row["ITEM_SOURCE_ID"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        )
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(row["TRAN_ID"]?.ToString() + "-" + row["TRAN_NO"]?.ToString());
                        }
                        catch (Exception)
                        {
                        }
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_PURCHASE", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_PURCHASE", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }

            foreach (DataRow row in local_table_detail.Rows)
            {
                DataRow record_row = record_table_detail.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // The detail test uses the same nine fields as the sale details. A DBNull in
                    // any of them throws on the cast.
                    if ((string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["QUANTITY_WH"] != (decimal)row["QUANTITY_WH"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (decimal)record_row["VAT_TAX_AMOUNT"] != (decimal)row["VAT_TAX_AMOUNT"]
                        || (decimal)record_row["FIXED_AMOUNT"] != (decimal)row["FIXED_AMOUNT"]
                        || (string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_OP_ID"] != (string)row["ITEM_OP_ID"]
                        || (string)record_row["UNIT_ID"] != (string)row["UNIT_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_PURCHASE_DETAIL", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "POS_PURCHASE_DETAIL", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }

            foreach (DataRow row in local_table_ledger.Rows)
            {
                DataRow record_row = record_table_ledger.Rows.Find(row["PR_KEY_LEDGER"]);
                if (record_row != null)
                {
                    // Ledger rows that differ get both an error entry and LogData; JOB_ID is
                    // loaded but not part of this test.
                    if ((string)record_row["ACCOUNT_ID"] != (string)row["ACCOUNT_ID"]
                        || (string)record_row["ACCOUNT_ID_CONTRA"] != (string)row["ACCOUNT_ID_CONTRA"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        || (string)record_row["EXPENSE_ID"] != (string)row["EXPENSE_ID"]
                        )
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(row["TRAN_ID"]?.ToString() + "-" + row["TRAN_NO"]?.ToString());
                        }
                        catch (Exception)
                        {
                        }
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                }
            }

            foreach (DataRow row in local_table_stock.Rows)
            {
                // PR_KEY_WAREHOUSE resolves to the PR_KEY_warehouse column through
                // case-insensitive column lookup, and it is also the table's primary key.
                DataRow record_row = record_table_stock.Rows.Find(row["PR_KEY_WAREHOUSE"]);
                if (record_row != null)
                {
                    if ((string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_SOURCE_ID"] != (string)row["ITEM_SOURCE_ID"]
                        || (string)record_row["ITEM_OP_ID"] != (string)row["ITEM_OP_ID"]
                        )
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(row["TRAN_ID"]?.ToString() + "-" + row["TRAN_NO"]?.ToString());
                        }
                        catch (Exception)
                        {
                        }
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, row["PR_KEY_WAREHOUSE"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, row["PR_KEY_WAREHOUSE"]);
                }
            }

            foreach (DataRow row in local_table_vat_transaction.Rows)
            {
                DataRow record_row = record_table_vat_transaction.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // As in the sale check, VAT differences produce LogData without an error
                    // entry.
                    if ((DateTime)record_row["TRAN_DATE_ORIG"] != (DateTime)row["TRAN_DATE_ORIG"]
                        || (string)record_row["VAT_TRAN_NO"] != (string)row["VAT_TRAN_NO"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["AMOUNT_ITEM"] != (decimal)row["AMOUNT_ITEM"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["VAT_TAX_ID"] != (string)row["VAT_TAX_ID"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Reconciles VOUCHER, VOUCHER_DETAIL, LEDGER and VAT_TRANSACTION for the range. Unlike the
        /// POS checks, it filters by ORGANIZATION_ID equal to the user's organization rather than
        /// by mOrganizationFilter. It has no warehouse table and writes no error entries.
        /// Remote-only rows are deleted, and missing or changed local rows go to LogData.
        /// </summary>
        private void CheckVoucher()
        {
            DataTable record_table, local_table;
            DataTable record_table_detail, local_table_detail;
            DataTable record_table_ledger, local_table_ledger;
            DataTable record_table_vat_transaction, local_table_vat_transaction;

            // VOUCHER rows are selected for every TRAN_ID, not for a fixed list of codes.
            record_table = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO,PR_DETAIL_ID,ACCOUNT_ID from VOUCHER WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend), "VOUCHER");
            record_table.PrimaryKey = new DataColumn[] { record_table.Columns["PR_KEY"] };
            local_table = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO,PR_DETAIL_ID,ACCOUNT_ID from VOUCHER WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend)), "VOUCHER");
            local_table.PrimaryKey = new DataColumn[] { local_table.Columns["PR_KEY"] };

            record_table_detail = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,PR_DETAIL_ID_DEBIT,PR_DETAIL_ID_CREDIT,JOB_ID_DEBIT,JOB_ID_CREDIT,EXPENSE_ID_DEBIT,EXPENSE_ID_CREDIT,ITEM_ID_DEBIT,ITEM_ID_CREDIT,QUANTITY,AMOUNT from VOUCHER_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + ")", "VOUCHER_DETAIL");
            record_table_detail.PrimaryKey = new DataColumn[] { record_table_detail.Columns["PR_KEY"] };
            local_table_detail = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,FR_KEY,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,PR_DETAIL_ID_DEBIT,PR_DETAIL_ID_CREDIT,JOB_ID_DEBIT,JOB_ID_CREDIT,EXPENSE_ID_DEBIT,EXPENSE_ID_CREDIT,ITEM_ID_DEBIT,ITEM_ID_CREDIT,QUANTITY,AMOUNT from VOUCHER_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and TRAN_DATE >= " + Functions.ParseDate(daystart) + " and TRAN_DATE <= " + Functions.ParseDate(dayend) + ")"), "VOUCHER_DETAIL");
            local_table_detail.PrimaryKey = new DataColumn[] { local_table_detail.Columns["PR_KEY"] };

            // Ledger rows are tied to vouchers through EXISTS on matching TRAN_ID, PR_KEY and
            // ORGANIZATION_ID, so any posting of a voucher of this organization is included. The
            // range test inside the EXISTS is on LEDGER.TRAN_DATE, not on the voucher's date.
            record_table_ledger = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER  WHERE EXISTS(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.TRAN_ID=LEDGER.TRAN_ID AND VOUCHER.PR_KEY=LEDGER.PR_KEY AND VOUCHER.ORGANIZATION_ID=LEDGER.ORGANIZATION_ID AND VOUCHER.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend) + ")", "LEDGER");
            record_table_ledger.PrimaryKey = new DataColumn[] { record_table_ledger.Columns["PR_KEY_LEDGER"] };
            local_table_ledger = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO,ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER  WHERE EXISTS(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.TRAN_ID=LEDGER.TRAN_ID AND VOUCHER.PR_KEY=LEDGER.PR_KEY AND VOUCHER.ORGANIZATION_ID=LEDGER.ORGANIZATION_ID AND VOUCHER.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and LEDGER.TRAN_DATE >= " + Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= " + Functions.ParseDate(dayend) + ")"), "LEDGER");
            local_table_ledger.PrimaryKey = new DataColumn[] { local_table_ledger.Columns["PR_KEY_LEDGER"] };

            // VAT rows link to their voucher through TRAN_ID_ORIG and PR_KEY_ORIG, with the range
            // applied to TRAN_DATE_ORIG.
            record_table_vat_transaction = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID from vat_transaction  WHERE EXISTS(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.TRAN_ID=vat_transaction.TRAN_ID_ORIG AND VOUCHER.PR_KEY=vat_transaction.PR_KEY_ORIG AND VOUCHER.ORGANIZATION_ID=vat_transaction.ORGANIZATION_ID AND VOUCHER.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(daystart) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(dayend) + ")", "vat_transaction");
            record_table_vat_transaction.PrimaryKey = new DataColumn[] { record_table_vat_transaction.Columns["PR_KEY"] };
            local_table_vat_transaction = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM,AMOUNT,VAT_TAX_ID from vat_transaction  WHERE EXISTS(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.TRAN_ID=vat_transaction.TRAN_ID_ORIG AND VOUCHER.PR_KEY=vat_transaction.PR_KEY_ORIG AND VOUCHER.ORGANIZATION_ID=vat_transaction.ORGANIZATION_ID AND VOUCHER.ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' and vat_transaction.TRAN_DATE_ORIG >= " + Functions.ParseDate(daystart) + " and vat_transaction.TRAN_DATE_ORIG <= " + Functions.ParseDate(dayend) + ")"), "vat_transaction");
            local_table_vat_transaction.PrimaryKey = new DataColumn[] { local_table_vat_transaction.Columns["PR_KEY"] };

            // Four lists here, one per table pair, since vouchers have no warehouse rows.
            List<Guid> removelistmaster = new List<Guid>();
            List<Guid> removelistdetail = new List<Guid>();
            List<Guid> removelistledger = new List<Guid>();
            List<Guid> removelistvattransaction = new List<Guid>();

            //Kiểm tra master dư thừa
            foreach (DataRow irecord in record_table.Rows)
            {
                if (local_table.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistmaster.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra detail dư thừa
            foreach (DataRow irecord in record_table_detail.Rows)
            {
                if (local_table_detail.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistdetail.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra ledger dư thừa
            foreach (DataRow irecord in record_table_ledger.Rows)
            {
                if (local_table_ledger.Rows.Find(irecord["PR_KEY_LEDGER"]) == null)
                {
                    removelistledger.Add((Guid)irecord["PR_KEY_LEDGER"]);
                }
            }

            foreach (DataRow irecord in record_table_vat_transaction.Rows)
            {
                if (local_table_vat_transaction.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistvattransaction.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Xóa các master dư thừa
            foreach (Guid ibl in removelistmaster)
            {
                // Voucher deletes run in the order master, detail, ledger, VAT, one call per key;
                // a throw stops the rest.
                mCommunicate.ExecuteNonQuery("delete from VOUCHER WHERE PR_KEY='" + ibl.ToString() + "'");
            }


            //Xóa các detail dư thừa
            foreach (Guid ibl in removelistdetail)
            {
                mCommunicate.ExecuteNonQuery("delete from VOUCHER_DETAIL WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các ledger dư thừa
            foreach (Guid ibl in removelistledger)
            {
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + ibl.ToString() + "'");
            }

            //Xóa vat transaction dư thừa
            foreach (Guid ibl in removelistvattransaction)
            {
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            foreach (DataRow row in local_table.Rows)
            {
                DataRow record_row = record_table.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // The voucher header compares only date, number, ACCOUNT_ID and PR_DETAIL_ID;
                    // TRAN_ID is loaded but not compared.
                    if ((DateTime)record_row["TRAN_DATE"] != (DateTime)row["TRAN_DATE"]
                        || (string)record_row["TRAN_NO"] != (string)row["TRAN_NO"]
                        || (string)record_row["ACCOUNT_ID"] != (string)row["ACCOUNT_ID"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }

            foreach (DataRow row in local_table_detail.Rows)
            {
                DataRow record_row = record_table_detail.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // Detail rows carry paired debit and credit attributes, and each side's
                    // account, detail, job, expense and item is compared separately, along with
                    // QUANTITY and AMOUNT. FR_KEY is not compared. Example: swapping
                    // ACCOUNT_ID_DEBIT and ACCOUNT_ID_CREDIT changes both fields and is flagged.
                    if ((decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["ACCOUNT_ID_DEBIT"] != (string)row["ACCOUNT_ID_DEBIT"]
                        || (string)record_row["PR_DETAIL_ID_DEBIT"] != (string)row["PR_DETAIL_ID_DEBIT"]
                        || (string)record_row["JOB_ID_DEBIT"] != (string)row["JOB_ID_DEBIT"]
                        || (string)record_row["EXPENSE_ID_DEBIT"] != (string)row["EXPENSE_ID_DEBIT"]
                        || (string)record_row["ITEM_ID_DEBIT"] != (string)row["ITEM_ID_DEBIT"]
                        || (string)record_row["ACCOUNT_ID_CREDIT"] != (string)row["ACCOUNT_ID_CREDIT"]
                        || (string)record_row["PR_DETAIL_ID_CREDIT"] != (string)row["PR_DETAIL_ID_CREDIT"]
                        || (string)record_row["JOB_ID_CREDIT"] != (string)row["JOB_ID_CREDIT"]
                        || (string)record_row["EXPENSE_ID_CREDIT"] != (string)row["EXPENSE_ID_CREDIT"]
                        || (string)record_row["ITEM_ID_CREDIT"] != (string)row["ITEM_ID_CREDIT"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER_DETAIL", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER_DETAIL", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }

            foreach (DataRow row in local_table_ledger.Rows)
            {
                DataRow record_row = record_table_ledger.Rows.Find(row["PR_KEY_LEDGER"]);
                if (record_row != null)
                {
                    // Voucher postings are compared on the same seven ledger fields as in the POS
                    // checks; JOB_ID is loaded but not compared.
                    if ((string)record_row["ACCOUNT_ID_CONTRA"] != (string)row["ACCOUNT_ID_CONTRA"]
                        || (string)record_row["ACCOUNT_ID"] != (string)row["ACCOUNT_ID"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        || (string)record_row["EXPENSE_ID"] != (string)row["EXPENSE_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, row["PR_KEY_LEDGER"]);
                }
            }

            foreach (DataRow row in local_table_vat_transaction.Rows)
            {
                DataRow record_row = record_table_vat_transaction.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // VAT rows are compared on the same seven fields as in the POS checks, and the
                    // results go to LogData only.
                    if ((DateTime)record_row["TRAN_DATE_ORIG"] != (DateTime)row["TRAN_DATE_ORIG"]
                        || (string)record_row["VAT_TRAN_NO"] != (string)row["VAT_TRAN_NO"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["AMOUNT_ITEM"] != (decimal)row["AMOUNT_ITEM"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (string)record_row["VAT_TAX_ID"] != (string)row["VAT_TAX_ID"]
                        || (string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        )
                    {
                        GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                    }
                }
                else
                {
                    GARRERIA.Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, row["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Reconciles BALANCE, BALANCE_DETAIL and WAREHOUSE_BALANCE for the whole organization,
        /// with no date filter. Remote-only rows are deleted as elsewhere. Local rows that are
        /// missing or changed remotely are not sent to LogData; instead their keys are collected,
        /// and each row is reloaded and saved again through its business entity class.
        /// </summary>
        private void CheckBalance()
        {
            DataTable record_table, local_table;
            DataTable record_table_detail, local_table_detail;
            DataTable record_table_stock, local_table_stock;

            // BALANCE is keyed by PR_KEY and compared on ACCOUNT_ID, AMOUNT_DEBIT and
            // AMOUNT_CREDIT; TRAN_DATE is loaded but not compared.
            record_table = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,ACCOUNT_ID,AMOUNT_DEBIT,AMOUNT_CREDIT from BALANCE WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'", "BALANCE");
            record_table.PrimaryKey = new DataColumn[] { record_table.Columns["PR_KEY"] };
            local_table = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,ACCOUNT_ID,AMOUNT_DEBIT,AMOUNT_CREDIT from BALANCE WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'"), "BALANCE");
            local_table.PrimaryKey = new DataColumn[] { local_table.Columns["PR_KEY"] };

            // Details join to their BALANCE parent by FR_KEY and organization, again with no date
            // condition.
            record_table_detail = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,ITEM_ID from BALANCE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "')", "BALANCE_DETAIL");
            record_table_detail.PrimaryKey = new DataColumn[] { record_table_detail.Columns["PR_KEY"] };
            local_table_detail = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,FR_KEY,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,ITEM_ID from BALANCE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "' )"), "BALANCE_DETAIL");
            local_table_detail.PrimaryKey = new DataColumn[] { local_table_detail.Columns["PR_KEY"] };

            // WAREHOUSE_BALANCE is keyed by its own PR_KEY, unlike WAREHOUSE, which uses
            // PR_KEY_WAREHOUSE.
            record_table_stock = mCommunicate.DoLoadDataTable("select PR_KEY,WAREHOUSE_ID,ITEM_ID,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,ITEM_SOURCE_ID,UNIT_ID_ACTUAL from WAREHOUSE_BALANCE WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'", "WAREHOUSE_BALANCE");
            record_table_stock.PrimaryKey = new DataColumn[] { record_table_stock.Columns["PR_KEY"] };
            local_table_stock = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,WAREHOUSE_ID,ITEM_ID,QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,ITEM_SOURCE_ID,UNIT_ID_ACTUAL from WAREHOUSE_BALANCE WHERE ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'"), "WAREHOUSE_BALANCE");
            local_table_stock.PrimaryKey = new DataColumn[] { local_table_stock.Columns["PR_KEY"] };

            // Three lists gather remote-only keys to delete, and three gather local keys to
            // re-save.
            List<Guid> removelistmaster = new List<Guid>();
            List<Guid> removelistdetail = new List<Guid>();
            List<Guid> removeliststockledger = new List<Guid>();
            List<Guid> masterupdatelist = new List<Guid>();
            List<Guid> detailupdatelist = new List<Guid>();
            List<Guid> warehouseupdatelist = new List<Guid>();

            //Kiểm tra master dư thừa
            foreach (DataRow irecord in record_table.Rows)
            {
                if (local_table.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistmaster.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra detail dư thừa
            foreach (DataRow irecord in record_table_detail.Rows)
            {
                if (local_table_detail.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removelistdetail.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Kiểm tra stock ledger dư thừa
            foreach (DataRow irecord in record_table_stock.Rows)
            {
                if (local_table_stock.Rows.Find(irecord["PR_KEY"]) == null)
                {
                    removeliststockledger.Add((Guid)irecord["PR_KEY"]);
                }
            }

            //Xóa các master dư thừa
            foreach (Guid ibl in removelistmaster)
            {
                // Balance deletes run master, detail, warehouse, one remote call per key, and all
                // of them finish before any re-save starts.
                mCommunicate.ExecuteNonQuery("delete from BALANCE WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các detail dư thừa
            foreach (Guid ibl in removelistdetail)
            {
                mCommunicate.ExecuteNonQuery("delete from BALANCE_DETAIL WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            //Xóa các stock ledger dư thừa
            foreach (Guid ibl in removeliststockledger)
            {
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE_BALANCE WHERE PR_KEY='" + ibl.ToString() + "'");
            }

            // A key goes into masterupdatelist when the remote row is missing or differs. The
            // casts mean a DBNull in a compared column throws.
            foreach (DataRow row in local_table.Rows)
            {
                DataRow record_row = record_table.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    if ((string)record_row["ACCOUNT_ID"] != (string)row["ACCOUNT_ID"]
                       || (decimal)record_row["AMOUNT_DEBIT"] != (decimal)row["AMOUNT_DEBIT"]
                       || (decimal)record_row["AMOUNT_CREDIT"] != (decimal)row["AMOUNT_CREDIT"]
                        )
                    {
                        masterupdatelist.Add((Guid)row["PR_KEY"]);
                    }
                }
                else
                {
                    masterupdatelist.Add((Guid)row["PR_KEY"]);
                }
            }

            foreach (DataRow row in local_table_detail.Rows)
            {
                DataRow record_row = record_table_detail.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // Detail rows are compared on PR_DETAIL_ID, JOB_ID, EXPENSE_ID, ITEM_ID,
                    // AMOUNT and QUANTITY. Example: local AMOUNT 1500.00 against remote 1500 is
                    // equal as decimals and is not queued, while 1500 against 1450 is.
                    if ((string)record_row["PR_DETAIL_ID"] != (string)row["PR_DETAIL_ID"]
                        || (string)record_row["JOB_ID"] != (string)row["JOB_ID"]
                        || (string)record_row["EXPENSE_ID"] != (string)row["EXPENSE_ID"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        )
                    {
                        detailupdatelist.Add((Guid)row["PR_KEY"]);
                    }
                }
                else
                {
                    detailupdatelist.Add((Guid)row["PR_KEY"]);
                }
            }

            foreach (DataRow row in local_table_stock.Rows)
            {
                DataRow record_row = record_table_stock.Rows.Find(row["PR_KEY"]);
                if (record_row != null)
                {
                    // UNIT_PRICE is loaded but is not among the seven compared fields.
                    if ((string)record_row["WAREHOUSE_ID"] != (string)row["WAREHOUSE_ID"]
                        || (string)record_row["ITEM_ID"] != (string)row["ITEM_ID"]
                        || (string)record_row["ITEM_SOURCE_ID"] != (string)row["ITEM_SOURCE_ID"]
                        || (string)record_row["UNIT_ID_ACTUAL"] != (string)row["UNIT_ID_ACTUAL"]
                        || (decimal)record_row["AMOUNT"] != (decimal)row["AMOUNT"]
                        || (decimal)record_row["QUANTITY"] != (decimal)row["QUANTITY"]
                        || (decimal)record_row["QUANTITY_EXTRA"] != (decimal)row["QUANTITY_EXTRA"]
                        )
                    {
                        warehouseupdatelist.Add((Guid)row["PR_KEY"]);
                    }
                }
                else
                {
                    warehouseupdatelist.Add((Guid)row["PR_KEY"]);
                }
            }

            // Balance is built with the table name BALANCE and GARRERIAMain.DayStartOfFirstYear.
            // One instance is reused for every key, and Clear is called before each LoadDataByID
            // so each pass starts from a cleared entity.
            ObjectBase entityupdate = new GARRERIA.AccBusiness.Ledger.Balance(GARRERIAMain, "BALANCE", GARRERIAMain.DayStartOfFirstYear);
            foreach (Guid pr_key in masterupdatelist)
            {
                entityupdate.Clear();
                entityupdate.LoadDataByID(pr_key);
                // Rows[0] is read only after IsValidRow(0) returns true; a key whose load gives no
                // valid first row is skipped without any message.
                if (entityupdate.IsValidRow(0))
                {
                    // ACCOUNT_ID is written back with the value just loaded, so the stored field
                    // does not change; the row then goes through EndEdit and UpdateData.
                    entityupdate.DataTable.Rows[0]["ACCOUNT_ID"] = entityupdate.DataTable.Rows[0]["ACCOUNT_ID"];
                    entityupdate.EndEdit();
                    entityupdate.UpdateData();
                }
            }

            // The same variable, typed as ObjectBase, is pointed at a Balance_Detail entity for
            // the detail keys.
            entityupdate = new GARRERIA.AccBusiness.Ledger.Balance_Detail(GARRERIAMain);
            foreach (Guid pr_key in detailupdatelist)
            {
                entityupdate.Clear();
                entityupdate.LoadDataByID(pr_key);
                if (entityupdate.IsValidRow(0))
                {
                    // PR_DETAIL_ID takes the self-assignment role for details, under the same
                    // IsValidRow(0) guard.
                    entityupdate.DataTable.Rows[0]["PR_DETAIL_ID"] = entityupdate.DataTable.Rows[0]["PR_DETAIL_ID"];
                    entityupdate.EndEdit();
                    entityupdate.UpdateData();
                }
            }

            // Warehouse balances are handled the same way through Warehouse_Balance, with ITEM_ID
            // as the self-assigned field.
            entityupdate = new GARRERIA.AccBusiness.Warehouse.Warehouse_Balance(GARRERIAMain);
            foreach (Guid pr_key in warehouseupdatelist)
            {
                entityupdate.Clear();
                entityupdate.LoadDataByID(pr_key);
                if (entityupdate.IsValidRow(0))
                {
                    entityupdate.DataTable.Rows[0]["ITEM_ID"] = entityupdate.DataTable.Rows[0]["ITEM_ID"];
                    entityupdate.EndEdit();
                    entityupdate.UpdateData();
                }
            }

        }
    }
}
