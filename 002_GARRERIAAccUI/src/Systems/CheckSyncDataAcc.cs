/*
 * Compares accounting rows for one date range between the local database (GARRERIAMain.DbMain) and
 * a remote store reached through a Communicate client built from a service URL, and prunes the
 * remote store to match. Execute resolves that URL, stores the client in mCommunicate and runs
 * five checks in a fixed order: system transactions, sales, purchases, vouchers and balances. Each
 * check runs the same query on both sides, keys both tables by a GUID primary key and deletes on
 * the remote side every row that is absent locally. It then passes to Functions.LogData the key of
 * each local row that is missing remotely or differs in the compared columns. All checks share
 * mOrganizationFilter, daystart and dayend, and they can run only after Execute has assigned
 * mCommunicate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using System.Configuration;

namespace GARRERIA.AccUI.Systems
{
    /// <summary>
    /// Supplies the Execute override for Base.Systems.CheckSyncData. The date range and context are
    /// set once in the constructor and never reassigned, so checking a different range needs a new
    /// instance.
    /// </summary>
    public class CheckSyncDataAcc : Base.Systems.CheckSyncData
    {
        #region Fields
        /// <summary>
        /// Client for the remote side. It is assigned only inside Execute, from the resolved
        /// service URL. Every Check method reads it for loads and deletes, so those methods depend
        /// on Execute having created it first.
        /// </summary>
        private GARRERIA.Base.TransferData.Communicate mCommunicate;
        /// <summary>
        /// Shared application context. Through it come the local database (DbMain), table loading,
        /// the current user's organization, error logging and module locks. Every local query in
        /// this class goes through it.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain;
        /// <summary>
        /// Inclusive lower bound of the compared range. Dated queries apply it as TRAN_DATE &gt;=
        /// this value, or TRAN_DATE_ORIG for VAT rows, on both sides alike.
        /// </summary>
        private DateTime daystart;
        /// <summary>
        /// Inclusive upper bound, applied with &lt;= in the same queries. CheckBalance uses neither
        /// bound.
        /// </summary>
        private DateTime dayend;
        /// <summary>
        /// SQL predicate spliced verbatim into every WHERE clause on both sides. The initial text
        /// 1=1 is always true and so filters nothing. Execute overwrites it with the result of
        /// Dm_Organization.GetOrganizationFilter before any check runs, whether or not the user's
        /// organization is found.
        /// </summary>
        private string mOrganizationFilter = " 1=1 ";
        /// <summary>
        /// Service address from the OO_SERVICE_URL application setting. It stays empty when the
        /// setting is missing, and an empty value is what makes Execute fall back to the transfer
        /// service's config file.
        /// </summary>
        private string mServiceURL = string.Empty;
        #endregion
        #region Constructors
        /// <summary>
        /// Only stores the context and the range; no database or service work happens until
        /// Execute. The range is not validated. With day_start later than day_end, every dated
        /// query returns no rows on either side, so only CheckBalance can find anything.
        /// </summary>
        public CheckSyncDataAcc(GARRERIA.Base.Systems.GARRERIAMain ftsmain, DateTime day_start, DateTime day_end)
        {
            this.daystart = day_start;
            this.dayend = day_end;
            this.GARRERIAMain = ftsmain;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Returns without doing anything when the current user's organization is not in
        /// DM_ORGANIZATION. When it is, a service address must come either from the application
        /// setting or from the transfer service's config file; with neither, a GARRERIAException is
        /// thrown and nothing is compared.
        /// </summary>
        public override void Execute()
        {
            // The organization ID is quoted straight into the filter text. Only the row count of
            // this result is used later, as the gate before any service work.
            DataTable tblOrganization = GARRERIAMain.TableManager.LoadTableWithFilter("DM_ORGANIZATION", "ORGANIZATION_ID='" + GARRERIAMain.UserInfo.OrganizationID + "'");
            // Loads DM_ORGANIZATION through LoadTableDefinition and derives the shared WHERE
            // predicate from it. This happens before the gate below, so the filter is replaced
            // even when the checks never run.
            DataTable tblAll = GARRERIAMain.TableManager.LoadTableDefinition("DM_ORGANIZATION");
            this.mOrganizationFilter = Base.Business.Dm_Organization.GetOrganizationFilter(this.GARRERIAMain, tblAll);
            // ConfigurationUserLevel.None opens the running executable's application-level
            // configuration, not a per-user file.
            Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // When the OO_SERVICE_URL key is absent, the settings indexer returns null and reading
            // Value throws. The empty catch swallows that, so mServiceURL keeps string.Empty. Any
            // other failure while reading the setting is swallowed the same way.
            try
            {
                mServiceURL = configFile.AppSettings.Settings["OO_SERVICE_URL"].Value;
            }
            catch (Exception) { }

            // Only the count matters. If the filter matched several rows, the checks still run
            // exactly once.
            if (tblOrganization.Rows.Count > 0)
            {
                // Either source of the address is enough to proceed. With the setting present, the
                // file need not exist; with the setting empty, a missing file leads to the
                // exception below. The path is plain string concatenation onto GetPathName(), with
                // no separator inserted between them.
                if (File.Exists(Base.Utilities.Functions.GetPathName() + @"Service\GARRERIA.TransferData.exe.config") || mServiceURL != string.Empty)
                {
                    // The application setting wins when both sources are present. The transfer
                    // service's config file is then not opened at all.
                    if (mServiceURL != string.Empty)
                    {
                        mCommunicate = new GARRERIA.Base.TransferData.Communicate(this.GARRERIAMain, mServiceURL);
                    }
                    else
                    {
                        // The other executable's config is read as raw XML, because
                        // ConfigurationManager above opens only this executable's own file.
                        XmlDocument doc = new XmlDocument();
                        doc.Load(Base.Utilities.Functions.GetPathName() + @"Service\GARRERIA.TransferData.exe.config");
                        // Takes the value attribute of the appSettings add element whose key is
                        // SERVICE_URL. If that element is absent, SelectSingleNode returns null
                        // and the chained access throws, so Execute stops before any check. The
                        // same happens if the element lacks a value attribute.
                        mCommunicate = new GARRERIA.Base.TransferData.Communicate(this.GARRERIAMain, doc.DocumentElement.SelectSingleNode("/configuration/appSettings/add[@key='SERVICE_URL']").Attributes["value"].Value);
                    }

                    // The five checks run in this order and share mCommunicate. Each check sends
                    // its remote deletes before the next one starts. Nothing here catches
                    // exceptions, so a failure in one check skips all later ones, while the
                    // deletes already sent stay done.
                    CheckSystemTran();

                    CheckSale();

                    CheckPurchase();

                    CheckVoucher();

                    // Runs last, and is the only check whose queries ignore daystart and dayend.
                    CheckBalance();
                }
                else
                {
                    throw new Base.Systems.GARRERIAException("MSG_TRANSFER_SERVICE_CONFIG_NOT_AVAILABLE");
                }
            }
        }

        /// <summary>
        /// Checks locks for three modules at daystart and three at dayend, each through its own
        /// call to Sys_Lock.CheckLockByModule. POS_CASHBANK and POS_BUY are checked on both dates.
        /// </summary>
        private void CheckLock()
        {
            GARRERIAMain.Sys_Lock.CheckLockByModule(Base.Security.ModuleList.POS_CASHBANK, daystart);
            GARRERIAMain.Sys_Lock.CheckLockByModule(Base.Security.ModuleList.FIN_OM, daystart);
            GARRERIAMain.Sys_Lock.CheckLockByModule(Base.Security.ModuleList.POS_BUY, daystart);
            // From here the checks use dayend. FIN_PO takes the place that FIN_OM holds in the
            // daystart group.
            GARRERIAMain.Sys_Lock.CheckLockByModule(Base.Security.ModuleList.POS_CASHBANK, dayend);
            GARRERIAMain.Sys_Lock.CheckLockByModule(Base.Security.ModuleList.FIN_PO, dayend);
            GARRERIAMain.Sys_Lock.CheckLockByModule(Base.Security.ModuleList.POS_BUY, dayend);
        }

        /// <summary>
        /// Deletes rows from the local database only, never through mCommunicate. Each statement is
        /// restricted by mOrganizationFilter and by one transaction class from SYS_TRAN, so rows
        /// outside that class and that filter are untouched.
        /// </summary>
        private void RemoveRedundancy()
        {
            // For the SALE class, a LEDGER row survives only if sale_tran_view has a row with the
            // same tran_id and a pr_key_ctu equal to the ledger row's pr_key. For example, a SALE
            // ledger row whose pr_key matches no pr_key_ctu for its tran_id is deleted.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("delete from ledger where " + mOrganizationFilter + " and not exists(select 'true' from sale_tran_view" + " where ledger.tran_id=sale_tran_view.tran_id and ledger.pr_key=sale_tran_view.pr_key_ctu) and ledger.tran_id" + " IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from WAREHOUSE where " + mOrganizationFilter + " and not exists(select 'true' from sale_tran_view" + " where WAREHOUSE.tran_id=sale_tran_view.tran_id and WAREHOUSE.pr_key=sale_tran_view.pr_key_ctu) and WAREHOUSE.tran_id"+" IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')"));
            // VAT rows link through their original-transaction columns, tran_id_ORIG and
            // pr_key_ORIG, instead of tran_id and pr_key.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from VAT_TRANSACTION where " + mOrganizationFilter + " and  not exists(" + "select 'true' from sale_tran_view" + " where VAT_TRANSACTION.tran_id_ORIG=sale_tran_view.tran_id and VAT_TRANSACTION.pr_key_ORIG=sale_tran_view.pr_key_ctu) and" + " VAT_TRANSACTION.tran_id_ORIG IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')"));

            // The same three deletions for the PURCHASE class, this time matched against
            // purchase_tran_view.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("delete from ledger where " + mOrganizationFilter + " and not exists" + "(select 'true' from purchase_tran_view" + " where ledger.tran_id=purchase_tran_view.tran_id " + "and ledger.pr_key=purchase_tran_view.pr_key_ctu) and ledger.tran_id" + " IN (select tran_id from sys_tran where tran_class='PURCHASE')"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from WAREHOUSE where " + mOrganizationFilter + " and not exists" + "(select 'true' from purchase_tran_view" + " where WAREHOUSE.tran_id=purchase_tran_view.tran_id " + "and WAREHOUSE.pr_key=purchase_tran_view.pr_key_ctu) and WAREHOUSE.tran_id" + " IN (select tran_id from sys_tran where tran_class='PURCHASE')"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from VAT_TRANSACTION where " + mOrganizationFilter + " and  not exists" + "(select 'true' from purchase_tran_view " + "where VAT_TRANSACTION.tran_id_ORIG=purchase_tran_view.tran_id " + "and VAT_TRANSACTION.pr_key_ORIG=purchase_tran_view.pr_key_ctu) and" + " VAT_TRANSACTION.tran_id_ORIG IN (select tran_id from sys_tran where tran_class='PURCHASE')"));

            // The KT class covers LEDGER and VAT_TRANSACTION only, matched against voucher_view.
            // These deletes add a condition: the row's organization must have IS_POS=0 in
            // DM_ORGANIZATION. Orphaned KT rows of organizations with any other IS_POS value are
            // kept.
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("delete from ledger where " + mOrganizationFilter + " and not exists" + "(select 'true' from voucher_view where ledger.tran_id=voucher_view.tran_id" + " and ledger.pr_key=voucher_view.pr_key_ctu) and ledger.tran_id" + " IN (select tran_id from sys_tran where tran_class='KT') AND EXISTS(SELECT 'TRUE' FROM DM_ORGANIZATION WHERE LEDGER.ORGANIZATION_ID=DM_ORGANIZATION.ORGANIZATION_ID AND DM_ORGANIZATION.IS_POS=0)"));
            GARRERIAMain.DbMain.ExecuteNonQuery(GARRERIAMain.DbMain.GetSqlStringCommand("DELETE from VAT_TRANSACTION where " + mOrganizationFilter + " and  not exists" + "(select 'true' from voucher_view where VAT_TRANSACTION.tran_id_ORIG=voucher_view.tran_id" + " and VAT_TRANSACTION.pr_key_ORIG=voucher_view.pr_key_ctu) and" + " VAT_TRANSACTION.tran_id_ORIG IN (select tran_id from sys_tran where tran_class='KT') AND EXISTS(SELECT 'TRUE' FROM DM_ORGANIZATION WHERE VAT_TRANSACTION.ORGANIZATION_ID=DM_ORGANIZATION.ORGANIZATION_ID AND DM_ORGANIZATION.IS_POS=0)"));
        }

        /// <summary>
        /// Works on five table pairs: SALE, SALE_DETAIL, and the SALE-class rows of LEDGER,
        /// WAREHOUSE and VAT_TRANSACTION. Among remote rows missing locally, only headers get an
        /// error-log entry before deletion. Detail, ledger, warehouse and VAT orphans are queued
        /// for deletion silently.
        /// </summary>
        private void CheckSale()
        {
            // The query text goes to the service as a string and comes back as a DataTable named
            // SALE. ParseDate's result is spliced straight into the SQL, so it must render a date
            // literal that both databases accept. Both bounds are inclusive.
            DataTable tblSaleGD = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO" + ",PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID" +
                " from SALE WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend), "SALE");
            // Rows.Find below needs a primary key; without one it throws
            // MissingPrimaryKeyException. Setting the key also throws if PR_KEY holds duplicate or
            // null values, which would end the whole check here.
            tblSaleGD.PrimaryKey = new DataColumn[] { tblSaleGD.Columns["PR_KEY"] };
            // The local load uses the identical query text. Both sides must be filtered and ranged
            // the same way for a missing row to mean a real difference, so a change to one query
            // needs the same change in the other.
            DataTable tblSalePOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO"
                + ",PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID" +
                " from SALE WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend)), "SALE");
            tblSalePOS.PrimaryKey = new DataColumn[] { tblSalePOS.Columns["PR_KEY"] };

            // A detail line is included when its SALE header, matched by PR_KEY = FR_KEY, passes
            // the filter and the date range. The SALE_DETAIL rows themselves are not dated. Lines
            // are keyed by their own PR_KEY, not by FR_KEY.
            DataTable tblSaleDetailGD = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT," +
                "FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from SALE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM SALE WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY AND " + mOrganizationFilter+" and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) +
                " and TRAN_DATE <= " + Base.Utilities.Functions.ParseDate(dayend) + ")", "SALE_DETAIL");
            tblSaleDetailGD.PrimaryKey = new DataColumn[] { tblSaleDetailGD.Columns["PR_KEY"] };
            // The local twin of the remote detail query, built from the same text, so both sides
            // select the same set of lines.
            DataTable tblSaleDetailPOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT," +
                "FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from SALE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM SALE WHERE SALE.PR_KEY=SALE_DETAIL.FR_KEY AND " + mOrganizationFilter+" and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) +
                " and TRAN_DATE <= " + Base.Utilities.Functions.ParseDate(dayend) + ")"), "SALE_DETAIL");
            tblSaleDetailPOS.PrimaryKey = new DataColumn[] { tblSaleDetailPOS.Columns["PR_KEY"] };

            // Limited to the tran_id values whose SYS_TRAN class is SALE. The key is
            // PR_KEY_LEDGER; the PR_KEY column here is loaded but not used as a key.
            DataTable tblLedgerGD = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE " + mOrganizationFilter+" and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')", "LEDGER");
            // Keyed by PR_KEY_LEDGER because the ledger rows are matched on that column, both in
            // Find and in the remote deletes.
            tblLedgerGD.PrimaryKey = new DataColumn[] { tblLedgerGD.Columns["PR_KEY_LEDGER"] };
            DataTable tblLedgerPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE  " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')"), "LEDGER");
            tblLedgerPOS.PrimaryKey = new DataColumn[] { tblLedgerPOS.Columns["PR_KEY_LEDGER"] };

            // The column is requested as PR_KEY_warehouse but looked up later as PR_KEY_WAREHOUSE.
            // DataColumnCollection falls back to a case-insensitive match when no exact-case name
            // exists, so both spellings resolve to the same column.
            DataTable tblWarehouseGD = mCommunicate.DoLoadDataTable("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT" +
                " from warehouse " +
                " WHERE  " + mOrganizationFilter+" and warehouse.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')", "warehouse");
            tblWarehouseGD.PrimaryKey = new DataColumn[] { tblWarehouseGD.Columns["PR_KEY_warehouse"] };
            DataTable tblWarehousePOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT" +
                " from warehouse " +
                " WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')"), "warehouse");
            tblWarehousePOS.PrimaryKey = new DataColumn[] { tblWarehousePOS.Columns["PR_KEY_warehouse"] };

            // VAT rows are filtered on their original transaction's date and class, through
            // TRAN_DATE_ORIG and tran_id_ORIG, rather than on a transaction date of their own.
            DataTable tblVatTransactionGD = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM" +
                ",AMOUNT,VAT_TAX_ID" + " from vat_transaction " +
                " WHERE " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Base.Utilities.Functions.ParseDate(daystart)
                + " and vat_transaction.TRAN_DATE_ORIG <= " + Base.Utilities.Functions.ParseDate(dayend)
                + " AND tran_id_ORIG IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')", "vat_transaction");
            tblVatTransactionGD.PrimaryKey = new DataColumn[] { tblVatTransactionGD.Columns["PR_KEY"] };
            DataTable tblVatTransactionPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM" +
                ",AMOUNT,VAT_TAX_ID" + " from vat_transaction " +
                " WHERE  " + mOrganizationFilter+" and vat_transaction.TRAN_DATE_ORIG >= " + Base.Utilities.Functions.ParseDate(daystart)
                + " and vat_transaction.TRAN_DATE_ORIG <= " + Base.Utilities.Functions.ParseDate(dayend)
                + " AND tran_id_ORIG IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SALE')"), "vat_transaction");
            tblVatTransactionPOS.PrimaryKey = new DataColumn[] { tblVatTransactionPOS.Columns["PR_KEY"] };

            // All remote-only keys are collected before any delete is sent. The deletes go only to
            // the service, so the in-memory remote tables keep every row for the comparison pass
            // that follows.
            List<Guid> deleteSale = new List<Guid>();
            List<Guid> deleteSaleDetail = new List<Guid>();
            List<Guid> deleteLedger = new List<Guid>();
            List<Guid> deleteWarehouse = new List<Guid>();
            List<Guid> deleteVatTransaction = new List<Guid>();

            // First direction: remote rows with no local counterpart. For example, a sale whose
            // PR_KEY exists remotely but not locally ends up in deleteSale.
            foreach (DataRow drGD in tblSaleGD.Rows)
            {
                if (tblSalePOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    // Logs the pair TRAN_ID-TRAN_NO as an error, and any failure while logging is
                    // swallowed so it cannot stop the scan. A database null arrives as DBNull,
                    // whose ToString is empty, so a row with a null TRAN_NO logs as text ending in
                    // the hyphen.
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(drGD["TRAN_ID"]?.ToString() + "-" + drGD["TRAN_NO"]?.ToString());
                    }
                    catch (Exception) { }
                    // The unboxing cast requires PR_KEY to arrive as a Guid column. Any other
                    // column type throws InvalidCastException here.
                    deleteSale.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // Detail lines missing locally are queued without an error-log entry. Each line is
            // judged on its own key, whether or not its header is queued too.
            foreach (DataRow drGD in tblSaleDetailGD.Rows)
            {
                if (tblSaleDetailPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteSaleDetail.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // Ledger rows are matched by PR_KEY_LEDGER only, regardless of their PR_KEY or
            // PR_KEY_DETAIL values.
            foreach (DataRow drGD in tblLedgerGD.Rows)
            {
                if (tblLedgerPOS.Rows.Find(drGD["PR_KEY_LEDGER"]) == null)
                {
                    deleteLedger.Add((Guid)drGD["PR_KEY_LEDGER"]);
                }
            }
            // The upper-case spelling resolves to the PR_KEY_warehouse column through the
            // case-insensitive fallback in the column lookup.
            foreach (DataRow drGD in tblWarehouseGD.Rows)
            {
                if (tblWarehousePOS.Rows.Find(drGD["PR_KEY_WAREHOUSE"]) == null)
                {
                    deleteWarehouse.Add((Guid)drGD["PR_KEY_WAREHOUSE"]);
                }
            }
            foreach (DataRow drGD in tblVatTransactionGD.Rows)
            {
                if (tblVatTransactionPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteVatTransaction.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // Sends one DELETE per key as a separate statement through the service, headers first.
            // No transaction is opened here. If one statement throws, the keys after it stay on
            // the remote side and the remaining checks do not run.
            foreach (Guid guid in deleteSale)
                mCommunicate.ExecuteNonQuery("delete from SALE WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteSaleDetail)
                mCommunicate.ExecuteNonQuery("delete from SALE_DETAIL WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteLedger)
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + guid.ToString() + "'");
            foreach (Guid guid in deleteWarehouse)
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE WHERE PR_KEY_WAREHOUSE='" + guid.ToString() + "'");
            foreach (Guid guid in deleteVatTransaction)
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + guid.ToString() + "'");
            // Second direction: every local row is looked up remotely. A missing remote row and a
            // changed one lead to the same LogData call, with the table name, key column,
            // DbType.Guid and key value.
            foreach (DataRow drPOS in tblSalePOS.Rows)
            {
                // Find uses the primary key set above. For a key the remote side lacks it returns
                // null, which selects the else branch.
                DataRow drGD = tblSaleGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Compares TRAN_DATE, TRAN_NO, WAREHOUSE_ID, ITEM_OP_ID, ITEM_SOURCE_ID and
                    // PR_DETAIL_ID; TRAN_ID is only used in the log text. DateTime != compares
                    // exact ticks, and string != compares ordinally, so "A1" against "a1" counts
                    // as a change. A DBNull in a compared column cannot be cast and throws.
                    if ((DateTime)drPOS["TRAN_DATE"] != (DateTime)drGD["TRAN_DATE"] || (string)drPOS["TRAN_NO"] != (string)drGD["TRAN_NO"] || (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"] || (string)drPOS["ITEM_SOURCE_ID"] != (string)drGD["ITEM_SOURCE_ID"] || (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        // A changed header is error-logged and then passed to LogData.
                        Base.Utilities.Functions.LogData(GARRERIAMain, "SALE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    // A header missing remotely reaches LogData with no error-log entry.
                    Base.Utilities.Functions.LogData(GARRERIAMain, "SALE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // Detail lines have no error-log entries in either branch. They go straight to
            // LogData.
            foreach (DataRow drPOS in tblSaleDetailPOS.Rows)
            {
                DataRow drGD = tblSaleDetailGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Compares ITEM_ID, UNIT_ID, both quantities, AMOUNT, VAT_TAX_AMOUNT,
                    // FIXED_AMOUNT, WAREHOUSE_ID and ITEM_OP_ID, but not FR_KEY. decimal !=
                    // compares numeric value, not scale: 12.50 against 12.5 raises nothing, while
                    // 12.50 against 12.51 does.
                    if ((string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] || (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["QUANTITY_WH"] != (decimal)drGD["QUANTITY_WH"] || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (decimal)drPOS["VAT_TAX_AMOUNT"] != (decimal)drGD["VAT_TAX_AMOUNT"] || (decimal)drPOS["FIXED_AMOUNT"] != (decimal)drGD["FIXED_AMOUNT"] ||
                        (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"]
                        || (string)drPOS["UNIT_ID"] != (string)drGD["UNIT_ID"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "SALE_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "SALE_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // SALE-class ledger rows present locally. Only changed rows are error-logged; rows
            // missing remotely go straight to LogData.
            foreach (DataRow drPOS in tblLedgerPOS.Rows)
            {
                DataRow drGD = tblLedgerGD.Rows.Find(drPOS["PR_KEY_LEDGER"]);
                if (drGD != null)
                {
                    // Compares ACCOUNT_ID, ACCOUNT_ID_CONTRA, ITEM_ID, QUANTITY, AMOUNT,
                    // PR_DETAIL_ID and EXPENSE_ID. JOB_ID, PR_KEY, PR_KEY_DETAIL and TRAN_NO are
                    // loaded but left out, so a difference only in JOB_ID is not reported.
                    if ((string)drPOS["ACCOUNT_ID"] != (string)drGD["ACCOUNT_ID"]
                        || (string)drPOS["ACCOUNT_ID_CONTRA"] != (string)drGD["ACCOUNT_ID_CONTRA"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] || (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"]
                        || (string)drPOS["EXPENSE_ID"] != (string)drGD["EXPENSE_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }

                        Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                }
            }
            // Warehouse rows follow the ledger pattern: a changed row is error-logged and passed
            // to LogData, and a row missing remotely is only passed to LogData.
            foreach (DataRow drPOS in tblWarehousePOS.Rows)
            {
                DataRow drGD = tblWarehouseGD.Rows.Find(drPOS["PR_KEY_WAREHOUSE"]);
                if (drGD != null)
                {
                    // Compares ITEM_ID, QUANTITY, AMOUNT, WAREHOUSE_ID, ITEM_SOURCE_ID and
                    // ITEM_OP_ID. UNIT_PRICE is loaded but not compared, so a price change that
                    // leaves AMOUNT and QUANTITY equal raises nothing.
                    if ((string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] ||
                        (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_SOURCE_ID"] != (string)drGD["ITEM_SOURCE_ID"]
                        || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, drPOS["PR_KEY_WAREHOUSE"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, drPOS["PR_KEY_WAREHOUSE"]);
                }
            }
            // VAT rows send LogData without an error-log entry in both branches.
            foreach (DataRow drPOS in tblVatTransactionPOS.Rows)
            {
                DataRow drGD = tblVatTransactionGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Compares TRAN_DATE_ORIG exactly, plus VAT_TRAN_NO, ITEM_ID, AMOUNT_ITEM,
                    // AMOUNT, VAT_TAX_ID and PR_DETAIL_ID. PR_KEY_ORIG and TRAN_ID_ORIG are loaded
                    // but not compared.
                    if ((DateTime)drPOS["TRAN_DATE_ORIG"] != (DateTime)drGD["TRAN_DATE_ORIG"] ||
                        (string)drPOS["VAT_TRAN_NO"] != (string)drGD["VAT_TRAN_NO"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] ||
                        (decimal)drPOS["AMOUNT_ITEM"] != (decimal)drGD["AMOUNT_ITEM"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["VAT_TAX_ID"] != (string)drGD["VAT_TAX_ID"]
                        || (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Applies the CheckSale procedure to PURCHASE and PURCHASE_DETAIL, with ledger, warehouse
        /// and VAT rows limited to the PURCHASE transaction class. The queries, compared columns
        /// and logging rules match the sale version column for column.
        /// </summary>
        private void CheckPurchase()
        {
            // Remote headers of the range. They are keyed by PR_KEY so that Rows.Find can match
            // them against the local copy.
            DataTable tblPurchaseGD = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO" +
                ",PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID" +
                " from PURCHASE WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend), "PURCHASE");
            tblPurchaseGD.PrimaryKey = new DataColumn[] { tblPurchaseGD.Columns["PR_KEY"] };
            // Same text as the remote query, so any filter or range change must be made in both.
            DataTable tblPurchasePOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO" +
                ",PR_DETAIL_ID,WAREHOUSE_ID,ITEM_OP_ID,ITEM_SOURCE_ID" +
                " from PURCHASE WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend)), "PURCHASE");
            tblPurchasePOS.PrimaryKey = new DataColumn[] { tblPurchasePOS.Columns["PR_KEY"] };

            // Purchase lines are selected through their header's filter and date, as with sales.
            // FR_KEY ties each line to its PURCHASE row.
            DataTable tblPurchaseDetailGD = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT," +
                "FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from PURCHASE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM PURCHASE WHERE PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY AND " + mOrganizationFilter+" and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) +
                " and TRAN_DATE <= " + Base.Utilities.Functions.ParseDate(dayend) + ")", "PURCHASE_DETAIL");
            tblPurchaseDetailGD.PrimaryKey = new DataColumn[] { tblPurchaseDetailGD.Columns["PR_KEY"] };
            DataTable tblPurchaseDetailPOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(
                "select PR_KEY,FR_KEY,ITEM_ID,UNIT_ID,QUANTITY,QUANTITY_WH,AMOUNT,VAT_TAX_AMOUNT," +
                "FIXED_AMOUNT,WAREHOUSE_ID,ITEM_OP_ID from PURCHASE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM PURCHASE WHERE PURCHASE.PR_KEY=PURCHASE_DETAIL.FR_KEY AND " + mOrganizationFilter+" and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) +
                " and TRAN_DATE <= " + Base.Utilities.Functions.ParseDate(dayend) + ")"), "PURCHASE_DETAIL");
            tblPurchaseDetailPOS.PrimaryKey = new DataColumn[] { tblPurchaseDetailPOS.Columns["PR_KEY"] };

            // Only the PURCHASE class is selected. LEDGER also holds rows of other classes, which
            // this check neither compares nor deletes.
            DataTable tblLedgerGD = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE  " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select tran_id from sys_tran where tran_class='PURCHASE')", "LEDGER");
            tblLedgerGD.PrimaryKey = new DataColumn[] { tblLedgerGD.Columns["PR_KEY_LEDGER"] };
            DataTable tblLedgerPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select tran_id from sys_tran where tran_class='PURCHASE')"), "LEDGER");
            tblLedgerPOS.PrimaryKey = new DataColumn[] { tblLedgerPOS.Columns["PR_KEY_LEDGER"] };

            // Keyed on PR_KEY_warehouse here, while the later loops use the upper-case name; the
            // case-insensitive column lookup joins the two.
            DataTable tblWarehouseGD = mCommunicate.DoLoadDataTable("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT" +
                " from warehouse " +
                " WHERE " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select tran_id from sys_tran where tran_class='PURCHASE')", "warehouse");
            tblWarehouseGD.PrimaryKey = new DataColumn[] { tblWarehouseGD.Columns["PR_KEY_warehouse"] };
            DataTable tblWarehousePOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT" +
                " from warehouse " +
                " WHERE " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select tran_id from sys_tran where tran_class='PURCHASE')"), "warehouse");
            tblWarehousePOS.PrimaryKey = new DataColumn[] { tblWarehousePOS.Columns["PR_KEY_warehouse"] };

            // VAT rows of purchases are selected by their original transaction's class and date.
            DataTable tblVatTransactionGD = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM" +
                ",AMOUNT,VAT_TAX_ID" + " from vat_transaction " +
                " WHERE  " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Base.Utilities.Functions.ParseDate(daystart)
                + " and vat_transaction.TRAN_DATE_ORIG <= " + Base.Utilities.Functions.ParseDate(dayend)
                + " AND tran_id_ORIG IN (select tran_id from sys_tran where tran_class='PURCHASE')", "vat_transaction");
            tblVatTransactionGD.PrimaryKey = new DataColumn[] { tblVatTransactionGD.Columns["PR_KEY"] };
            DataTable tblVatTransactionPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM" +
                ",AMOUNT,VAT_TAX_ID" + " from vat_transaction " +
                " WHERE  " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Base.Utilities.Functions.ParseDate(daystart)
                + " and vat_transaction.TRAN_DATE_ORIG <= " + Base.Utilities.Functions.ParseDate(dayend)
                + " AND tran_id_ORIG IN (select tran_id from sys_tran where tran_class='PURCHASE')"), "vat_transaction");
            tblVatTransactionPOS.PrimaryKey = new DataColumn[] { tblVatTransactionPOS.Columns["PR_KEY"] };

            // One queue per table pair, filled completely before any remote delete.
            List<Guid> deletePurchase = new List<Guid>();
            List<Guid> deletePurchaseDetail = new List<Guid>();
            List<Guid> deleteLedger = new List<Guid>();
            List<Guid> deleteWarehouse = new List<Guid>();
            List<Guid> deleteVatTransaction = new List<Guid>();

            // Only headers missing locally are error-logged before queuing. The other four tables
            // queue silently.
            foreach (DataRow drGD in tblPurchaseGD.Rows)
            {
                if (tblPurchasePOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    // A logging failure is swallowed so the header still gets queued for deletion.
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(drGD["TRAN_ID"]?.ToString() + "-" + drGD["TRAN_NO"]?.ToString());
                    }
                    catch (Exception) { }
                    deletePurchase.Add((Guid)drGD["PR_KEY"]);
                }
            }
            foreach (DataRow drGD in tblPurchaseDetailGD.Rows)
            {
                if (tblPurchaseDetailPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deletePurchaseDetail.Add((Guid)drGD["PR_KEY"]);
                }
            }
            foreach (DataRow drGD in tblLedgerGD.Rows)
            {
                if (tblLedgerPOS.Rows.Find(drGD["PR_KEY_LEDGER"]) == null)
                {
                    deleteLedger.Add((Guid)drGD["PR_KEY_LEDGER"]);
                }
            }
            foreach (DataRow drGD in tblWarehouseGD.Rows)
            {
                if (tblWarehousePOS.Rows.Find(drGD["PR_KEY_WAREHOUSE"]) == null)
                {
                    deleteWarehouse.Add((Guid)drGD["PR_KEY_WAREHOUSE"]);
                }
            }
            foreach (DataRow drGD in tblVatTransactionGD.Rows)
            {
                if (tblVatTransactionPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteVatTransaction.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // Remote deletes go in table order: headers, details, ledger, warehouse, then VAT.
            // Each key is a separate statement, so a failure leaves the remaining keys in place.
            foreach (Guid guid in deletePurchase)
                mCommunicate.ExecuteNonQuery("delete from PURCHASE WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deletePurchaseDetail)
                mCommunicate.ExecuteNonQuery("delete from PURCHASE_DETAIL WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteLedger)
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + guid.ToString() + "'");
            foreach (Guid guid in deleteWarehouse)
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE WHERE PR_KEY_WAREHOUSE='" + guid.ToString() + "'");
            foreach (Guid guid in deleteVatTransaction)
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + guid.ToString() + "'");
            // Local-to-remote pass, the same as the sale one: missing or changed rows are handed
            // to LogData under their own table name and key column.
            foreach (DataRow drPOS in tblPurchasePOS.Rows)
            {
                DataRow drGD = tblPurchaseGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Same six header columns as sales. A remote copy that differs only in TRAN_ID
                    // counts as equal.
                    if ((DateTime)drPOS["TRAN_DATE"] != (DateTime)drGD["TRAN_DATE"] || (string)drPOS["TRAN_NO"] != (string)drGD["TRAN_NO"] || (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"] || (string)drPOS["ITEM_SOURCE_ID"] != (string)drGD["ITEM_SOURCE_ID"] || (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "PURCHASE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "PURCHASE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            foreach (DataRow drPOS in tblPurchaseDetailPOS.Rows)
            {
                DataRow drGD = tblPurchaseDetailGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Nine detail columns are compared, and decimal columns are compared by
                    // numeric value. For example, QUANTITY 3 and 3.000 are equal.
                    if ((string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] || (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["QUANTITY_WH"] != (decimal)drGD["QUANTITY_WH"] || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (decimal)drPOS["VAT_TAX_AMOUNT"] != (decimal)drGD["VAT_TAX_AMOUNT"] || (decimal)drPOS["FIXED_AMOUNT"] != (decimal)drGD["FIXED_AMOUNT"] ||
                        (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"]
                        || (string)drPOS["UNIT_ID"] != (string)drGD["UNIT_ID"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "PURCHASE_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "PURCHASE_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // PURCHASE-class ledger rows: a changed row is error-logged, while a row missing
            // remotely is only passed to LogData.
            foreach (DataRow drPOS in tblLedgerPOS.Rows)
            {
                DataRow drGD = tblLedgerGD.Rows.Find(drPOS["PR_KEY_LEDGER"]);
                if (drGD != null)
                {
                    // The same seven ledger columns as the sale check; JOB_ID is left out here
                    // too.
                    if ((string)drPOS["ACCOUNT_ID"] != (string)drGD["ACCOUNT_ID"]
                        || (string)drPOS["ACCOUNT_ID_CONTRA"] != (string)drGD["ACCOUNT_ID_CONTRA"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] || (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"]
                        || (string)drPOS["EXPENSE_ID"] != (string)drGD["EXPENSE_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                }
            }
            // Warehouse rows: a changed row is error-logged and passed to LogData.
            foreach (DataRow drPOS in tblWarehousePOS.Rows)
            {
                DataRow drGD = tblWarehouseGD.Rows.Find(drPOS["PR_KEY_WAREHOUSE"]);
                if (drGD != null)
                {
                    // UNIT_PRICE is not compared, just as in the sale check.
                    if ((string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] ||
                        (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_SOURCE_ID"] != (string)drGD["ITEM_SOURCE_ID"]
                        || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, drPOS["PR_KEY_WAREHOUSE"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, drPOS["PR_KEY_WAREHOUSE"]);
                }
            }
            // VAT rows never write an error-log entry, in either branch.
            foreach (DataRow drPOS in tblVatTransactionPOS.Rows)
            {
                DataRow drGD = tblVatTransactionGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Exact DateTime comparison on TRAN_DATE_ORIG, so a difference of a single
                    // tick counts as a change.
                    if ((DateTime)drPOS["TRAN_DATE_ORIG"] != (DateTime)drGD["TRAN_DATE_ORIG"] ||
                        (string)drPOS["VAT_TRAN_NO"] != (string)drGD["VAT_TRAN_NO"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] ||
                        (decimal)drPOS["AMOUNT_ITEM"] != (decimal)drGD["AMOUNT_ITEM"] || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["VAT_TAX_ID"] != (string)drGD["VAT_TAX_ID"]
                        || (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Reconciles VOUCHER headers, VOUCHER_DETAIL lines and the KT-class rows of LEDGER and
        /// VAT_TRANSACTION; there is no warehouse pair here. Unlike the sale and purchase checks,
        /// ledger rows missing locally are error-logged before deletion.
        /// </summary>
        private void CheckVoucher()
        {
            // Headers carry ACCOUNT_ID in place of the warehouse and item columns that sale and
            // purchase headers have.
            DataTable tblVoucherGD = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO" +
                ",PR_DETAIL_ID,ACCOUNT_ID" +
                " from VOUCHER WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend), "VOUCHER");
            tblVoucherGD.PrimaryKey = new DataColumn[] { tblVoucherGD.Columns["PR_KEY"] };
            DataTable tblVoucherPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,TRAN_ID,TRAN_NO" +
                ",PR_DETAIL_ID,ACCOUNT_ID" +
                " from VOUCHER WHERE " + mOrganizationFilter + " and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend)), "VOUCHER");
            tblVoucherPOS.PrimaryKey = new DataColumn[] { tblVoucherPOS.Columns["PR_KEY"] };

            // Each detail line holds paired debit and credit columns for account, detail, job,
            // expense and item. Lines are included through their VOUCHER header's filter and
            // range.
            DataTable tblVoucherDetailGD = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,PR_DETAIL_ID_DEBIT" +
                ",PR_DETAIL_ID_CREDIT,JOB_ID_DEBIT,JOB_ID_CREDIT,EXPENSE_ID_DEBIT,EXPENSE_ID_CREDIT,ITEM_ID_DEBIT,ITEM_ID_CREDIT,QUANTITY,AMOUNT from VOUCHER_DETAIL WHERE EXISTS" +
                "(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY AND " + mOrganizationFilter+" and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) +
                " and TRAN_DATE <= " + Base.Utilities.Functions.ParseDate(dayend) + ")", "VOUCHER_DETAIL");
            tblVoucherDetailGD.PrimaryKey = new DataColumn[] { tblVoucherDetailGD.Columns["PR_KEY"] };
            DataTable tblVoucherDetailPOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(
                "select PR_KEY,FR_KEY,ACCOUNT_ID_DEBIT,ACCOUNT_ID_CREDIT,PR_DETAIL_ID_DEBIT" +
                ",PR_DETAIL_ID_CREDIT,JOB_ID_DEBIT,JOB_ID_CREDIT,EXPENSE_ID_DEBIT,EXPENSE_ID_CREDIT,ITEM_ID_DEBIT,ITEM_ID_CREDIT,QUANTITY,AMOUNT from VOUCHER_DETAIL WHERE EXISTS" +
                "(SELECT 'TRUE' FROM VOUCHER WHERE VOUCHER.PR_KEY=VOUCHER_DETAIL.FR_KEY AND " + mOrganizationFilter+" and TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) +
                " and TRAN_DATE <= " + Base.Utilities.Functions.ParseDate(dayend) + ")"), "VOUCHER_DETAIL");
            tblVoucherDetailPOS.PrimaryKey = new DataColumn[] { tblVoucherDetailPOS.Columns["PR_KEY"] };

            // Restricted to tran_class KT in SYS_TRAN, the same class that RemoveRedundancy
            // matches against voucher_view.
            DataTable tblLedgerGD = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " and tran_id IN (select tran_id from sys_tran where tran_class='KT')", "LEDGER");
            tblLedgerGD.PrimaryKey = new DataColumn[] { tblLedgerGD.Columns["PR_KEY_LEDGER"] };
            DataTable tblLedgerPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " and tran_id IN (select tran_id from sys_tran where tran_class='KT')"), "LEDGER");
            tblLedgerPOS.PrimaryKey = new DataColumn[] { tblLedgerPOS.Columns["PR_KEY_LEDGER"] };

            // VAT rows of KT transactions, filtered on their original date and class like the
            // other VAT queries.
            DataTable tblVatTransactionGD = mCommunicate.DoLoadDataTable("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM" +
                ",AMOUNT,VAT_TAX_ID" + " from vat_transaction " +
                 " WHERE " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Base.Utilities.Functions.ParseDate(daystart)
                + " and vat_transaction.TRAN_DATE_ORIG <= " + Base.Utilities.Functions.ParseDate(dayend)
                + " and tran_id_ORIG IN (select tran_id from sys_tran where tran_class='KT')", "vat_transaction");
            tblVatTransactionGD.PrimaryKey = new DataColumn[] { tblVatTransactionGD.Columns["PR_KEY"] };
            DataTable tblVatTransactionPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,PR_KEY_ORIG,TRAN_ID_ORIG,TRAN_DATE_ORIG,VAT_TRAN_NO,ITEM_ID,PR_DETAIL_ID,AMOUNT_ITEM" +
                ",AMOUNT,VAT_TAX_ID" + " from vat_transaction " +
                " WHERE " + mOrganizationFilter + " and vat_transaction.TRAN_DATE_ORIG >= " + Base.Utilities.Functions.ParseDate(daystart)
                + " and vat_transaction.TRAN_DATE_ORIG <= " + Base.Utilities.Functions.ParseDate(dayend)
                + " and tran_id_ORIG IN (select tran_id from sys_tran where tran_class='KT')"), "vat_transaction");
            tblVatTransactionPOS.PrimaryKey = new DataColumn[] { tblVatTransactionPOS.Columns["PR_KEY"] };

            // Four queues, one per table pair.
            List<Guid> deleteVoucher = new List<Guid>();
            List<Guid> deleteVoucherDetail = new List<Guid>();
            List<Guid> deleteLedger = new List<Guid>();
            List<Guid> deleteVatTransaction = new List<Guid>();

            // Headers missing locally are error-logged and queued, as in the other checks.
            foreach (DataRow drGD in tblVoucherGD.Rows)
            {
                if (tblVoucherPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(drGD["TRAN_ID"]?.ToString() + "-" + drGD["TRAN_NO"]?.ToString());
                    }
                    catch (Exception) { }

                    deleteVoucher.Add((Guid)drGD["PR_KEY"]);
                }
            }
            foreach (DataRow drGD in tblVoucherDetailGD.Rows)
            {
                if (tblVoucherDetailPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteVoucherDetail.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // Ledger orphans are queued here, and unlike in CheckSale and CheckPurchase each one
            // also gets an error-log entry.
            foreach (DataRow drGD in tblLedgerGD.Rows)
            {
                if (tblLedgerPOS.Rows.Find(drGD["PR_KEY_LEDGER"]) == null)
                {
                    // Logs TRAN_ID-TRAN_NO for the remote ledger row. An empty catch keeps logging
                    // failures from stopping the scan.
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(drGD["TRAN_ID"]?.ToString() + "-" + drGD["TRAN_NO"]?.ToString());
                    }
                    catch (Exception) { }
                    deleteLedger.Add((Guid)drGD["PR_KEY_LEDGER"]);
                }
            }
            foreach (DataRow drGD in tblVatTransactionGD.Rows)
            {
                if (tblVatTransactionPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteVatTransaction.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // Header deletes first, then details, ledger and VAT, one statement per key.
            foreach (Guid guid in deleteVoucher)
                mCommunicate.ExecuteNonQuery("delete from VOUCHER WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteVoucherDetail)
                mCommunicate.ExecuteNonQuery("delete from VOUCHER_DETAIL WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteLedger)
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + guid.ToString() + "'");
            foreach (Guid guid in deleteVatTransaction)
                mCommunicate.ExecuteNonQuery("delete from VAT_TRANSACTION WHERE PR_KEY='" + guid.ToString() + "'");
            // Headers compare TRAN_DATE, TRAN_NO, ACCOUNT_ID and PR_DETAIL_ID. A changed header is
            // error-logged, while one missing remotely is only passed to LogData.
            foreach (DataRow drPOS in tblVoucherPOS.Rows)
            {
                DataRow drGD = tblVoucherGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Both TRAN_DATE and TRAN_NO must match exactly. TRAN_NO is compared
                    // ordinally, so a difference in letter case counts as a change.
                    if ((DateTime)drPOS["TRAN_DATE"] != (DateTime)drGD["TRAN_DATE"] || (string)drPOS["TRAN_NO"] != (string)drGD["TRAN_NO"] || (string)drPOS["ACCOUNT_ID"] != (string)drGD["ACCOUNT_ID"] || (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }

                        Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // Detail lines reach LogData without an error-log entry.
            foreach (DataRow drPOS in tblVoucherDetailPOS.Rows)
            {
                DataRow drGD = tblVoucherDetailGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Every loaded column except PR_KEY and FR_KEY is compared, twelve in all:
                    // QUANTITY, AMOUNT and the five debit/credit pairs. Unlike the ledger checks,
                    // job IDs are part of this comparison.
                    if ((decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"] || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"]
                        || (string)drPOS["ACCOUNT_ID_DEBIT"] != (string)drGD["ACCOUNT_ID_DEBIT"] || (string)drPOS["PR_DETAIL_ID_DEBIT"] != (string)drGD["PR_DETAIL_ID_DEBIT"]
                        || (string)drPOS["JOB_ID_DEBIT"] != (string)drGD["JOB_ID_DEBIT"] || (string)drPOS["EXPENSE_ID_DEBIT"] != (string)drGD["EXPENSE_ID_DEBIT"] || (string)drPOS["ITEM_ID_DEBIT"] != (string)drGD["ITEM_ID_DEBIT"]
                        || (string)drPOS["ACCOUNT_ID_CREDIT"] != (string)drGD["ACCOUNT_ID_CREDIT"]
                        || (string)drPOS["PR_DETAIL_ID_CREDIT"] != (string)drGD["PR_DETAIL_ID_CREDIT"]
                        || (string)drPOS["JOB_ID_CREDIT"] != (string)drGD["JOB_ID_CREDIT"] || (string)drPOS["EXPENSE_ID_CREDIT"] != (string)drGD["EXPENSE_ID_CREDIT"] || (string)drPOS["ITEM_ID_CREDIT"] != (string)drGD["ITEM_ID_CREDIT"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "VOUCHER_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // KT ledger rows: the same seven columns as the other ledger checks. A changed row is
            // error-logged, while one missing remotely is only passed to LogData.
            foreach (DataRow drPOS in tblLedgerPOS.Rows)
            {
                DataRow drGD = tblLedgerGD.Rows.Find(drPOS["PR_KEY_LEDGER"]);
                if (drGD != null)
                {
                    if ((string)drPOS["ACCOUNT_ID"] != (string)drGD["ACCOUNT_ID"]
                        || (string)drPOS["ACCOUNT_ID_CONTRA"] != (string)drGD["ACCOUNT_ID_CONTRA"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] || (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"]
                        || (string)drPOS["EXPENSE_ID"] != (string)drGD["EXPENSE_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                }
            }
            // VAT rows of vouchers: compared and reported exactly as in the sale and purchase
            // checks.
            foreach (DataRow drPOS in tblVatTransactionPOS.Rows)
            {
                DataRow drGD = tblVatTransactionGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    if ((DateTime)drPOS["TRAN_DATE_ORIG"] != (DateTime)drGD["TRAN_DATE_ORIG"] ||
                        (string)drPOS["VAT_TRAN_NO"] != (string)drGD["VAT_TRAN_NO"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] ||
                        (decimal)drPOS["AMOUNT_ITEM"] != (decimal)drGD["AMOUNT_ITEM"] || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["VAT_TAX_ID"] != (string)drGD["VAT_TAX_ID"]
                        || (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "VAT_TRANSACTION", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Reconciles BALANCE, BALANCE_DETAIL and WAREHOUSE_BALANCE under the organization filter
        /// only. daystart and dayend are not used, so every filtered balance row is compared on
        /// each run. No error-log entries are written anywhere in this check.
        /// </summary>
        private void CheckBalance()
        {
            // TRAN_DATE is loaded but not compared later. Only ACCOUNT_ID and the debit and credit
            // amounts decide whether a balance row differs.
            DataTable tblOmBalanceGD = mCommunicate.DoLoadDataTable("select PR_KEY,TRAN_DATE,ACCOUNT_ID" +
                ",AMOUNT_DEBIT,AMOUNT_CREDIT from BALANCE WHERE " + mOrganizationFilter, "BALANCE");
            tblOmBalanceGD.PrimaryKey = new DataColumn[] { tblOmBalanceGD.Columns["PR_KEY"] };
            DataTable tblOmBalancePOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY,TRAN_DATE,ACCOUNT_ID" +
                ",AMOUNT_DEBIT,AMOUNT_CREDIT from BALANCE WHERE " + mOrganizationFilter), "BALANCE");
            tblOmBalancePOS.PrimaryKey = new DataColumn[] { tblOmBalancePOS.Columns["PR_KEY"] };

            // Detail rows are selected by their BALANCE parent, matched on FR_KEY, passing the
            // filter.
            DataTable tblOmBalanceDetailGD = mCommunicate.DoLoadDataTable("select PR_KEY,FR_KEY,QUANTITY" +
                ",AMOUNT,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,ITEM_ID" +
                " from BALANCE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND " + mOrganizationFilter + ")", "BALANCE_DETAIL");
            tblOmBalanceDetailGD.PrimaryKey = new DataColumn[] { tblOmBalanceDetailGD.Columns["PR_KEY"] };
            DataTable tblOmBalanceDetailPOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(
                "select PR_KEY,FR_KEY,QUANTITY" +
                ",AMOUNT,PR_DETAIL_ID,JOB_ID,EXPENSE_ID,ITEM_ID" +
                " from BALANCE_DETAIL WHERE EXISTS(SELECT 'TRUE' FROM BALANCE WHERE BALANCE.PR_KEY=BALANCE_DETAIL.FR_KEY AND " + mOrganizationFilter + ")"), "BALANCE_DETAIL");
            tblOmBalanceDetailPOS.PrimaryKey = new DataColumn[] { tblOmBalanceDetailPOS.Columns["PR_KEY"] };

            // Loads UNIT_PRICE, which the later comparison does not use.
            DataTable tblWarehouseBalanceGD = mCommunicate.DoLoadDataTable("select PR_KEY,WAREHOUSE_ID,ITEM_ID" +
                ",QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,ITEM_SOURCE_ID,UNIT_ID_ACTUAL from WAREHOUSE_BALANCE WHERE " + mOrganizationFilter, "WAREHOUSE_BALANCE");
            tblWarehouseBalanceGD.PrimaryKey = new DataColumn[] { tblWarehouseBalanceGD.Columns["PR_KEY"] };
            DataTable tblWarehouseBalancePOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand(
                "select PR_KEY,WAREHOUSE_ID,ITEM_ID" +
                ",QUANTITY,QUANTITY_EXTRA,UNIT_PRICE,AMOUNT,ITEM_SOURCE_ID,UNIT_ID_ACTUAL from WAREHOUSE_BALANCE WHERE " + mOrganizationFilter), "WAREHOUSE_BALANCE");
            tblWarehouseBalancePOS.PrimaryKey = new DataColumn[] { tblWarehouseBalancePOS.Columns["PR_KEY"] };

            List<Guid> deleteOmBalance = new List<Guid>();
            List<Guid> deleteOmBalanceDetail = new List<Guid>();
            List<Guid> deleteWarehouseBalance = new List<Guid>();

            // All three remote-only queues are filled before any delete is sent.
            foreach (DataRow drGD in tblOmBalanceGD.Rows)
            {
                if (tblOmBalancePOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteOmBalance.Add((Guid)drGD["PR_KEY"]);
                }
            }
            foreach (DataRow drGD in tblOmBalanceDetailGD.Rows)
            {
                if (tblOmBalanceDetailPOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteOmBalanceDetail.Add((Guid)drGD["PR_KEY"]);
                }
            }
            foreach (DataRow drGD in tblWarehouseBalanceGD.Rows)
            {
                if (tblWarehouseBalancePOS.Rows.Find(drGD["PR_KEY"]) == null)
                {
                    deleteWarehouseBalance.Add((Guid)drGD["PR_KEY"]);
                }
            }
            // BALANCE rows are deleted before BALANCE_DETAIL rows, then WAREHOUSE_BALANCE, one
            // statement per key.
            foreach (Guid guid in deleteOmBalance)
                mCommunicate.ExecuteNonQuery("delete from BALANCE WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteOmBalanceDetail)
                mCommunicate.ExecuteNonQuery("delete from BALANCE_DETAIL WHERE PR_KEY='" + guid.ToString() + "'");
            foreach (Guid guid in deleteWarehouseBalance)
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE_BALANCE WHERE PR_KEY='" + guid.ToString() + "'");

            // A balance row missing remotely or changed in a compared column goes to LogData under
            // the name BALANCE.
            foreach (DataRow drPOS in tblOmBalancePOS.Rows)
            {
                DataRow drGD = tblOmBalanceGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // For example, AMOUNT_DEBIT 100.00 against 100 is equal, while 100 against 0
                    // marks the row as changed.
                    if ((string)drPOS["ACCOUNT_ID"] != (string)drGD["ACCOUNT_ID"]
                        || (decimal)drPOS["AMOUNT_DEBIT"] != (decimal)drGD["AMOUNT_DEBIT"]
                        || (decimal)drPOS["AMOUNT_CREDIT"] != (decimal)drGD["AMOUNT_CREDIT"]
                        )
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "BALANCE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "BALANCE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // Detail rows of balances are compared on their own PR_KEY. A detail row whose header
            // is missing remotely is reported only if its own key is missing or its values differ.
            foreach (DataRow drPOS in tblOmBalanceDetailPOS.Rows)
            {
                DataRow drGD = tblOmBalanceDetailGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Compares PR_DETAIL_ID, JOB_ID, EXPENSE_ID, ITEM_ID, AMOUNT and QUANTITY.
                    // JOB_ID is part of this comparison, unlike the ledger checks.
                    if ((string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"]
                        || (string)drPOS["JOB_ID"] != (string)drGD["JOB_ID"]
                        || (string)drPOS["EXPENSE_ID"] != (string)drGD["EXPENSE_ID"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "BALANCE_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "BALANCE_DETAIL", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
            // Warehouse balances are matched by PR_KEY alone, not by the warehouse and item pair.
            foreach (DataRow drPOS in tblWarehouseBalancePOS.Rows)
            {
                DataRow drGD = tblWarehouseBalanceGD.Rows.Find(drPOS["PR_KEY"]);
                if (drGD != null)
                {
                    // Compares WAREHOUSE_ID, ITEM_ID, ITEM_SOURCE_ID, UNIT_ID_ACTUAL, AMOUNT,
                    // QUANTITY and QUANTITY_EXTRA. UNIT_PRICE is left out.
                    if ((string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"]
                        || (string)drPOS["ITEM_SOURCE_ID"] != (string)drGD["ITEM_SOURCE_ID"]
                        || (string)drPOS["UNIT_ID_ACTUAL"] != (string)drGD["UNIT_ID_ACTUAL"] ||
                        (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"] ||
                        (decimal)drPOS["QUANTITY_EXTRA"] != (decimal)drGD["QUANTITY_EXTRA"])
                    {
                        Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE_BALANCE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE_BALANCE", "PR_KEY", DbType.Guid, drPOS["PR_KEY"]);
                }
            }
        }

        /// <summary>
        /// Covers ledger and warehouse rows of the SYSTEM transaction class, which have no header
        /// table in this check. Remote orphans in both tables are error-logged before deletion.
        /// </summary>
        private void CheckSystemTran()
        {
            // Remote SYSTEM-class ledger rows in the range, keyed by PR_KEY_LEDGER.
            DataTable tblLedgerGD = mCommunicate.DoLoadDataTable("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SYSTEM')", "LEDGER");
            tblLedgerGD.PrimaryKey = new DataColumn[] { tblLedgerGD.Columns["PR_KEY_LEDGER"] };
            DataTable tblLedgerPOS = GARRERIAMain.DbMain.LoadDataTable(
                GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_LEDGER,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",ACCOUNT_ID,ACCOUNT_ID_CONTRA,QUANTITY,AMOUNT,PR_DETAIL_ID,JOB_ID,ITEM_ID,EXPENSE_ID from LEDGER " +
                " WHERE  " + mOrganizationFilter + " and LEDGER.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and LEDGER.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SYSTEM')"), "LEDGER");
            tblLedgerPOS.PrimaryKey = new DataColumn[] { tblLedgerPOS.Columns["PR_KEY_LEDGER"] };

            // Remote SYSTEM-class warehouse rows. The column is selected as PR_KEY_warehouse and
            // resolves case-insensitively in the later lookups.
            DataTable tblWarehouseGD = mCommunicate.DoLoadDataTable("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT" +
                " from warehouse " +
                " WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SYSTEM')", "warehouse");
            tblWarehouseGD.PrimaryKey = new DataColumn[] { tblWarehouseGD.Columns["PR_KEY_warehouse"] };
            DataTable tblWarehousePOS = GARRERIAMain.DbMain.LoadDataTable(GARRERIAMain.DbMain.GetSqlStringCommand("select PR_KEY_warehouse,PR_KEY,PR_KEY_DETAIL,TRAN_ID,TRAN_NO" +
                ",WAREHOUSE_ID,ITEM_ID,ITEM_OP_ID,ITEM_SOURCE_ID,QUANTITY,UNIT_PRICE,AMOUNT" +
                " from warehouse " +
                " WHERE  " + mOrganizationFilter + " and warehouse.TRAN_DATE >= " + Base.Utilities.Functions.ParseDate(daystart) + " and warehouse.TRAN_DATE <= "
                + Base.Utilities.Functions.ParseDate(dayend) + " AND tran_id IN (select TRAN_ID FROM SYS_TRAN WHERE TRAN_CLASS='SYSTEM')"), "warehouse");
            tblWarehousePOS.PrimaryKey = new DataColumn[] { tblWarehousePOS.Columns["PR_KEY_warehouse"] };

            List<Guid> deleteLedger = new List<Guid>();
            List<Guid> deleteWarehouse = new List<Guid>();

            // A ledger row missing locally is error-logged and then queued for remote deletion.
            foreach (DataRow drGD in tblLedgerGD.Rows)
            {
                if (tblLedgerPOS.Rows.Find(drGD["PR_KEY_LEDGER"]) == null)
                {
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(drGD["TRAN_ID"]?.ToString() + "-" + drGD["TRAN_NO"]?.ToString());
                    }
                    catch (Exception) { }
                    deleteLedger.Add((Guid)drGD["PR_KEY_LEDGER"]);
                }
            }
            // Warehouse orphans are error-logged too, the only check that does so for warehouse
            // rows.
            foreach (DataRow drGD in tblWarehouseGD.Rows)
            {
                if (tblWarehousePOS.Rows.Find(drGD["PR_KEY_WAREHOUSE"]) == null)
                {
                    try
                    {
                        GARRERIAMain.ExceptionManager.LogError(drGD["TRAN_ID"]?.ToString() + "-" + drGD["TRAN_NO"]?.ToString());
                    }
                    catch (Exception) { }
                    deleteWarehouse.Add((Guid)drGD["PR_KEY_WAREHOUSE"]);
                }
            }
            // Ledger deletes are sent before warehouse deletes, one statement per key, with no
            // transaction opened here.
            foreach (Guid guid in deleteLedger)
                mCommunicate.ExecuteNonQuery("delete from LEDGER WHERE PR_KEY_LEDGER='" + guid.ToString() + "'");
            foreach (Guid guid in deleteWarehouse)
                mCommunicate.ExecuteNonQuery("delete from WAREHOUSE WHERE PR_KEY_WAREHOUSE='" + guid.ToString() + "'");
            // Local SYSTEM ledger rows: a changed row is error-logged and passed to LogData, while
            // one missing remotely goes straight to LogData.
            foreach (DataRow drPOS in tblLedgerPOS.Rows)
            {
                DataRow drGD = tblLedgerGD.Rows.Find(drPOS["PR_KEY_LEDGER"]);
                if (drGD != null)
                {
                    // The same seven ledger columns as in the other checks, listed in a different
                    // order. Order has no effect because any single difference triggers reporting.
                    if ((string)drPOS["ACCOUNT_ID_CONTRA"] != (string)drGD["ACCOUNT_ID_CONTRA"]
                        || (string)drPOS["ACCOUNT_ID"] != (string)drGD["ACCOUNT_ID"]
                        || (string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] || (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["PR_DETAIL_ID"] != (string)drGD["PR_DETAIL_ID"]
                        || (string)drPOS["EXPENSE_ID"] != (string)drGD["EXPENSE_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "LEDGER", "PR_KEY_LEDGER", DbType.Guid, drPOS["PR_KEY_LEDGER"]);
                }
            }
            // Local SYSTEM warehouse rows, reported under WAREHOUSE with key column
            // PR_KEY_WAREHOUSE.
            foreach (DataRow drPOS in tblWarehousePOS.Rows)
            {
                DataRow drGD = tblWarehouseGD.Rows.Find(drPOS["PR_KEY_WAREHOUSE"]);
                if (drGD != null)
                {
                    // Compares ITEM_ID, QUANTITY, AMOUNT, WAREHOUSE_ID, ITEM_SOURCE_ID and
                    // ITEM_OP_ID. A difference only in UNIT_PRICE raises nothing.
                    if ((string)drPOS["ITEM_ID"] != (string)drGD["ITEM_ID"] ||
                        (decimal)drPOS["QUANTITY"] != (decimal)drGD["QUANTITY"]
                        || (decimal)drPOS["AMOUNT"] != (decimal)drGD["AMOUNT"] ||
                        (string)drPOS["WAREHOUSE_ID"] != (string)drGD["WAREHOUSE_ID"] || (string)drPOS["ITEM_SOURCE_ID"] != (string)drGD["ITEM_SOURCE_ID"]
                        || (string)drPOS["ITEM_OP_ID"] != (string)drGD["ITEM_OP_ID"])
                    {
                        try
                        {
                            GARRERIAMain.ExceptionManager.LogError(drPOS["TRAN_ID"]?.ToString() + "-" + drPOS["TRAN_NO"]?.ToString());
                        }
                        catch (Exception) { }
                        Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, drPOS["PR_KEY_WAREHOUSE"]);
                    }
                }
                else
                {
                    Base.Utilities.Functions.LogData(GARRERIAMain, "WAREHOUSE", "PR_KEY_WAREHOUSE", DbType.Guid, drPOS["PR_KEY_WAREHOUSE"]);
                }
            }
        }

        #endregion
    }
}
