/*
 * Keeps purchase orders, replacement documents and the activity log in step with a saved purchase,
 * inside the caller's transaction. UpdateOtherData runs the steps in a fixed order: it updates
 * purchase-order quantities, creates warehouse, contract, ledger and VAT records according to
 * configuration flags, handles a replacement chain, and then logs. UpdatePurchaseOrder works only
 * on the first row of the shared purchase table. It compares that row's original and current
 * purchase-order keys to decide which orders need new received and invoiced totals. It uses the
 * DataSet table PO_QTY as scratch space, and clears it before each load.
 */
using System;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using GARRERIA.Tools;
using GARRERIA.Base.Business;

namespace GARRERIA.AccBusiness.Purchase
{
    public partial class PurchaseManager : GARRERIA.Base.Classes.ManagerBase
    {
        /// <summary>
        /// Each step uses the same transaction, so every write here commits or rolls back together.
        /// UpdatePurchaseOrder runs before CreateWarehouse and CreateVAT. Its EXISTS checks
        /// therefore see the WAREHOUSE and VAT_TRANSACTION rows as they stand before those two
        /// calls.
        /// </summary>
        protected override void UpdateOtherData(DbTransaction tran)
        {
            UpdatePurchaseOrder(tran);
            // The unboxing cast needs the configuration value to be a boxed bool; a null or any
            // other type throws here and stops the rest of the chain.
            if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
            {
                CreateWarehouse(tran);
            }

            if ((bool)GetConfigValue("USE_CONTRACT"))
            {
                CreateContract(tran);
            }

            // Exactly one ledger path runs: the auto-posting variant when the flag is set,
            // otherwise the plain ledger.
            if ((bool)GetConfigValue("AUTO_POSTING"))
            {
                CreateAutoPostingLedger(tran);
            }
            else
            {
                CreateLedger(tran);
            }
            CreateVAT(tran);
            //BEGIN REP
            DataRow dr = purchase.DataTable.Rows[0];
            DataTable dtSaleRep = null;
            DataTable dtPurchaseRep = null;
            DataTable dtPurchaseDetailRep = null;
            // new Guid() equals Guid.Empty, so both keys start as the empty-GUID text and act as a
            // "nothing found" marker until a lookup replaces them.
            string repSalePR_KEY = new Guid().ToString();
            string repPurchasePR_KEY = new Guid().ToString();
            // The Deleted test must come first: reading the current value of a deleted DataRow
            // throws, so the short-circuit keeps the Guid cast away from deleted rows. The cast
            // also needs REFERENCE_PR_KEY to hold a Guid, not DBNull.
            if (dr.RowState != DataRowState.Deleted && (Guid)dr["REFERENCE_PR_KEY"] != Guid.Empty)
            {
                // Step one of the chain loads the SALE row whose PR_KEY is this purchase's
                // REFERENCE_PR_KEY. The key is passed as text.
                DbCommand cmdSale = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM SALE WHERE PR_KEY=" + GARRERIAMain.BuildParameterName("PR_KEY"));
                GARRERIAMain.DbMain.AddInParameter(cmdSale, "PR_KEY", DbType.String, purchase.GetValue("REFERENCE_PR_KEY").ToString());
                dtSaleRep = GARRERIAMain.DbMain.LoadDataTable(cmdSale, "SALE_REP", tran);
                if (dtSaleRep.Rows.Count > 0)
                {
                    // Only the first matching sale is used; its REPLACE_PR_KEY points to the
                    // purchase that carries the replacement.
                    repSalePR_KEY = dtSaleRep.Rows[0]["REPLACE_PR_KEY"].ToString();
                    if (repSalePR_KEY != new Guid().ToString())
                    {
                        // Step two finds purchases whose REFERENCE_PR_KEY is the sale's
                        // replacement key. Only the first row's PR_KEY is taken, and it is then
                        // used to load that purchase's detail lines.
                        DbCommand cmdPurchase = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PURCHASE WHERE REFERENCE_PR_KEY = " + GARRERIAMain.BuildParameterName("REFERENCE_PR_KEY"));
                        GARRERIAMain.DbMain.AddInParameter(cmdPurchase, "REFERENCE_PR_KEY", DbType.String, repSalePR_KEY);
                        dtPurchaseRep = GARRERIAMain.DbMain.LoadDataTable(cmdPurchase, "PURCHASE_REP", tran);
                        if (dtPurchaseRep.Rows.Count > 0)
                        {
                            repPurchasePR_KEY = dtPurchaseRep.Rows[0]["PR_KEY"].ToString();
                            DbCommand cmdDetail = GARRERIAMain.DbMain.GetSqlStringCommand("SELECT * FROM PURCHASE_DETAIL WHERE FR_KEY = " + GARRERIAMain.BuildParameterName("FR_KEY") + " ");
                            GARRERIAMain.DbMain.AddInParameter(cmdDetail, "FR_KEY", DbType.String, repPurchasePR_KEY);
                            dtPurchaseDetailRep = GARRERIAMain.DbMain.LoadDataTable(cmdDetail, "PURCHASE_DETAIL_REP", tran);
                        }
                        // The short-circuit matters: when no replacement purchase exists,
                        // dtPurchaseDetailRep is still null and is never touched.
                        if (dtPurchaseRep.Rows.Count > 0 && dtPurchaseDetailRep.Rows.Count > 0)
                        {
                            if ((bool)GetConfigValue("WAREHOUSE_BALANCE"))
                            {
                                // Replacement warehouse and auto-posting entries are dated with
                                // this purchase's TRAN_DATE, not the replacement purchase's date.
                                // Contract, plain ledger and VAT steps have no replacement
                                // counterpart here.
                                CreateWarehouseReplace(tran, (DateTime)purchase.GetValue("TRAN_DATE"), dtPurchaseRep, dtPurchaseDetailRep);
                            }

                            if ((bool)GetConfigValue("AUTO_POSTING"))
                            {
                                CreateAutoPostingLedgerReplace(tran, (DateTime)purchase.GetValue("TRAN_DATE"), dtPurchaseRep, dtPurchaseDetailRep);
                            }
                        }
                    }
                }
            }
            //END REP
            
            DoLogging();
        }

        /// <summary>
        /// Recalculates QUANTITY_RECEIVE and QUANTITY_INVOICE on the PO_DETAIL lines of the
        /// purchase order this purchase is linked to. The order is identified by the triple
        /// PO_TRAN_ID, PO_TRAN_NO and PR_DETAIL_ID. The OLD_ values name the order the row pointed
        /// to before the edit, and the NEW_ values name the order it points to now. An empty
        /// OLD_TRAN_NO or NEW_TRAN_NO skips that side.
        /// </summary>
        private void UpdatePurchaseOrder(DbTransaction tran)
        {
            string OLD_TRAN_NO = string.Empty;
            string OLD_TRAN_ID = string.Empty;
            string OLD_PR_DETAIL_ID = string.Empty;
            string NEW_TRAN_NO = string.Empty;
            string NEW_PR_DETAIL_ID = string.Empty;
            string NEW_TRAN_ID = string.Empty;
            if (purchase.DataTable.Rows.Count > 0)
            {
                // For Deleted and Unchanged rows only the original version is read. A deleted row
                // has no current version, and for an unchanged row both versions are equal.
                if (purchase.DataTable.Rows[0].RowState == DataRowState.Deleted
                    || purchase.DataTable.Rows[0].RowState == DataRowState.Unchanged)
                {
                    OLD_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString();
                    OLD_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Original].ToString();
                    OLD_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Original].ToString();
                }
                // A new row has no original version, so only the order it now points to is
                // recalculated.
                if (purchase.DataTable.Rows[0].RowState == DataRowState.Added)
                {
                    NEW_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Current].ToString();
                    NEW_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Current].ToString();
                    NEW_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Current].ToString();
                }

                // Modified rows are split by how the PO link changed. A link that was added uses
                // NEW only, and a link that was removed uses OLD only. An unchanged link re-totals
                // OLD only. Any other change, such as PO A to PO B, re-totals both orders. If the
                // link is empty in both versions, the final branch copies empty strings and
                // neither update block runs.
                if (purchase.DataTable.Rows[0].RowState == DataRowState.Modified)
                {
                    if (purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString().Trim() == string.Empty
                        && purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Current].ToString().Trim() != string.Empty)
                    {
                        NEW_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Current].ToString();
                        NEW_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Current].ToString();
                        NEW_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Current].ToString();
                    }
                    else if (purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString().Trim() != string.Empty
                        && purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Current].ToString().Trim() == string.Empty)
                    {
                        OLD_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString();
                        OLD_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Original].ToString();
                        OLD_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Original].ToString();
                    }
                    else if (purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString().Trim() != string.Empty
                        && purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Current].ToString().Trim()
                            == purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString().Trim())
                    {
                        OLD_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString();
                        OLD_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Original].ToString();
                        OLD_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Original].ToString();
                    }
                    else
                    {
                        OLD_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Original].ToString();
                        OLD_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Original].ToString();
                        OLD_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Original].ToString();

                        NEW_TRAN_ID = purchase.DataTable.Rows[0]["PO_TRAN_ID", DataRowVersion.Current].ToString();
                        NEW_TRAN_NO = purchase.DataTable.Rows[0]["PO_TRAN_NO", DataRowVersion.Current].ToString();
                        NEW_PR_DETAIL_ID = purchase.DataTable.Rows[0]["PR_DETAIL_ID", DataRowVersion.Current].ToString();
                    }
                }
            }

            // The test is on the transaction number only, while the queries filter on all three
            // keys.
            if (OLD_TRAN_NO != string.Empty)
            {
                // The query has three unioned parts. The first gives received quantity from
                // purchase lines of this order that have WAREHOUSE rows. The second gives invoiced
                // quantity from lines that have VAT_TRANSACTION rows. The third gives one zero row
                // per PO_VIEW line, so every item and unit on the order appears even with nothing
                // received. For example, lines of 5 and 3 PCS of item X, both in the warehouse and
                // the 3 also invoiced, produce (8,0), (0,3) and (0,0), which group to 8 received
                // and 3 invoiced.
                string sqlQty = "(select ITEM_ID,UNIT_ID,sum(QUANTITY) as QUANTITY_RECEIVE, 0*sum(QUANTITY) as QUANTITY_INVOICE " +
                    " from PURCHASE INNER JOIN PURCHASE_DETAIL ON PURCHASE.PR_KEY = PURCHASE_DETAIL.FR_KEY " +
                    " WHERE PO_TRAN_ID = " + GARRERIAMain.BuildParameterName("PO_TRAN_ID") + " AND PO_TRAN_NO = " + GARRERIAMain.BuildParameterName("PO_TRAN_NO") + " " +
                    " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND EXISTS(SELECT 'true' FROM dbo.WAREHOUSE " +
                    " WHERE WAREHOUSE.PR_KEY = dbo.PURCHASE.PR_KEY AND" +
                    " dbo.WAREHOUSE.PR_KEY_DETAIL = dbo.PURCHASE_DETAIL.PR_KEY) " +
                    " group by ITEM_ID,UNIT_ID) union all " +
                    " (select ITEM_ID,UNIT_ID,0*sum(QUANTITY) as QUANTITY_RECEIVE, sum(QUANTITY) as QUANTITY_INVOICE " +
                    " from PURCHASE INNER JOIN PURCHASE_DETAIL ON PURCHASE.PR_KEY = PURCHASE_DETAIL.FR_KEY " +
                    " WHERE PO_TRAN_ID = " + GARRERIAMain.BuildParameterName("PO_TRAN_ID") + " AND PO_TRAN_NO = " + GARRERIAMain.BuildParameterName("PO_TRAN_NO") + " " +
                    " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND EXISTS(SELECT 'true' FROM dbo.VAT_TRANSACTION " +
                    " WHERE dbo.VAT_TRANSACTION.PR_KEY_ORIG = dbo.PURCHASE.PR_KEY AND" +
                    " dbo.VAT_TRANSACTION.PR_KEY_DETAIL_ORIG = dbo.PURCHASE_DETAIL.PR_KEY) " +
                    " group by ITEM_ID,UNIT_ID) union all " +
                    " (select ITEM_ID,UNIT_ID, 0*QUANTITY as QUANTITY_RECEIVE,0*QUANTITY as QUANTITY_INVOICE from PO_VIEW where " +
                    " TRAN_NO = " + GARRERIAMain.BuildParameterName("PO_TRAN_NO") + " and TRAN_ID = " + GARRERIAMain.BuildParameterName("PO_TRAN_ID") + " and PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + ") ";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQty);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PO_TRAN_ID", DbType.String, OLD_TRAN_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PO_TRAN_NO", DbType.String, OLD_TRAN_NO);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, OLD_PR_DETAIL_ID);

                // PO_QTY is shared scratch space, also filled by the new-order block below, so
                // earlier rows are cleared before loading.
                if (DataSet.Tables["PO_QTY"] != null)
                {
                    DataSet.Tables["PO_QTY"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PO_QTY", tran);

                // The rows are collapsed to one per ITEM_ID and UNIT_ID, with both quantity
                // columns summed. This block uses GroupTableAllowZero, while the new-order block
                // uses GroupTable.
                Functions.GroupTableAllowZero(DataSet, "PO_QTY", "PO_QTY", "ITEM_ID,UNIT_ID", "QUANTITY_RECEIVE,QUANTITY_INVOICE");

                foreach (DataRow row in DataSet.Tables["PO_QTY"].Rows)
                {
                    // The totals overwrite every PO_DETAIL line with this item and unit whose
                    // parent PO matches the old triple. They replace the stored values rather than
                    // adding to them, so running this again gives the same result.
                    sqlQty = "Update PO_DETAIL set QUANTITY_RECEIVE = " + GARRERIAMain.BuildParameterName("QUANTITY_RECEIVE")
                        + ",QUANTITY_INVOICE = " + GARRERIAMain.BuildParameterName("QUANTITY_INVOICE")
                        + " where ITEM_ID = " + GARRERIAMain.BuildParameterName("ITEM_ID") + " and UNIT_ID = " + GARRERIAMain.BuildParameterName("UNIT_ID") + " " +
                        " and exists(select 'true' from PO where PO.PR_KEY = PO_DETAIL.FR_KEY and TRAN_NO = " + GARRERIAMain.BuildParameterName("TRAN_NO") + " and TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + ")";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "QUANTITY_RECEIVE", DbType.Decimal, row["QUANTITY_RECEIVE"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "QUANTITY_INVOICE", DbType.Decimal, row["QUANTITY_INVOICE"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, row["ITEM_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "UNIT_ID", DbType.String, row["UNIT_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, OLD_TRAN_NO);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, OLD_TRAN_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, OLD_PR_DETAIL_ID);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

                    // In multi-site mode the exact update text and parameter values are copied
                    // into a Command and written to the data log in the same transaction. The
                    // copied values let the same update be replayed with the same effect.
                    if (GARRERIAMain.IsMultiSite)
                    {
                        Command exCmd = new Command(cmd.CommandText, cmd.CommandTimeout, cmd.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter param in cmd.Parameters)
                        {
                            exCmd.Parameters.Add(new Parameter(param.DbType, param.Direction, param.ParameterName, param.Size, param.SourceColumn, param.SourceColumnNullMapping, param.SourceVersion, param.Value));
                        }
                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", exCmd, tran);
                    }
                }
            }

            // Runs after the old-order block, so when a purchase moves from one order to another,
            // both orders end up with fresh totals.
            if (NEW_TRAN_NO != string.Empty)
            {
                // This query matches the old-order one, with the new triple bound to it. The same
                // parameter name appears in several places in the text but is added only once.
                string sqlQty = "(select ITEM_ID,UNIT_ID,sum(QUANTITY) as QUANTITY_RECEIVE, 0*sum(QUANTITY) as QUANTITY_INVOICE " +
                    " from PURCHASE INNER JOIN PURCHASE_DETAIL ON PURCHASE.PR_KEY = PURCHASE_DETAIL.FR_KEY" +
                    " WHERE PO_TRAN_ID = " + GARRERIAMain.BuildParameterName("PO_TRAN_ID") + " AND PO_TRAN_NO = " + GARRERIAMain.BuildParameterName("PO_TRAN_NO") + " " +
                    " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + "  AND EXISTS(SELECT 'true' FROM dbo.WAREHOUSE " +
                    " WHERE WAREHOUSE.PR_KEY = dbo.PURCHASE.PR_KEY AND" +
                    " dbo.WAREHOUSE.PR_KEY_DETAIL = dbo.PURCHASE_DETAIL.PR_KEY) " +
                    " group by ITEM_ID,UNIT_ID) union all " +
                    " (select ITEM_ID,UNIT_ID,0*sum(QUANTITY) as QUANTITY_RECEIVE, sum(QUANTITY) as QUANTITY_INVOICE " +
                    " from PURCHASE INNER JOIN PURCHASE_DETAIL ON PURCHASE.PR_KEY = PURCHASE_DETAIL.FR_KEY " +
                    " WHERE PO_TRAN_ID = " + GARRERIAMain.BuildParameterName("PO_TRAN_ID") + " AND PO_TRAN_NO = " + GARRERIAMain.BuildParameterName("PO_TRAN_NO") + " " +
                    " AND PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + " AND EXISTS(SELECT 'true' FROM dbo.VAT_TRANSACTION " +
                    " WHERE dbo.VAT_TRANSACTION.PR_KEY_ORIG = dbo.PURCHASE.PR_KEY AND" +
                    " dbo.VAT_TRANSACTION.PR_KEY_DETAIL_ORIG = dbo.PURCHASE_DETAIL.PR_KEY) " +
                    " group by ITEM_ID,UNIT_ID) union all " +
                    " (select ITEM_ID,UNIT_ID, 0*QUANTITY as QUANTITY_RECEIVE,0*QUANTITY as QUANTITY_INVOICE " +
                    " from PO_VIEW where TRAN_NO = " + GARRERIAMain.BuildParameterName("PO_TRAN_NO") + " and TRAN_ID = " + GARRERIAMain.BuildParameterName("PO_TRAN_ID") + " and PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + ") ";
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQty);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PO_TRAN_ID", DbType.String, NEW_TRAN_ID);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PO_TRAN_NO", DbType.String, NEW_TRAN_NO);
                GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, NEW_PR_DETAIL_ID);

                if (DataSet.Tables["PO_QTY"] != null)
                {
                    DataSet.Tables["PO_QTY"].Clear();
                }

                GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, "PO_QTY", tran);

                // This block uses GroupTable instead of the AllowZero variant used for the old
                // order; keep the two apart when editing either block.
                Functions.GroupTable(DataSet, "PO_QTY", "PO_QTY", "ITEM_ID,UNIT_ID", "QUANTITY_RECEIVE,QUANTITY_INVOICE");

                foreach (DataRow row in DataSet.Tables["PO_QTY"].Rows)
                {
                    // The same overwrite as above applies, here scoped to POs matching the new
                    // triple.
                    sqlQty = "Update PO_DETAIL set QUANTITY_RECEIVE = " + GARRERIAMain.BuildParameterName("QUANTITY_RECEIVE") + ""
                        + ",QUANTITY_INVOICE = " + GARRERIAMain.BuildParameterName("QUANTITY_INVOICE") + ""
                        + " where ITEM_ID = " + GARRERIAMain.BuildParameterName("ITEM_ID") + " and UNIT_ID = " + GARRERIAMain.BuildParameterName("UNIT_ID") + " " +
                        " and exists(select 'true' from PO where PO.PR_KEY = PO_DETAIL.FR_KEY and TRAN_NO = " + GARRERIAMain.BuildParameterName("TRAN_NO") + " and TRAN_ID = " + GARRERIAMain.BuildParameterName("TRAN_ID") + " and PR_DETAIL_ID = " + GARRERIAMain.BuildParameterName("PR_DETAIL_ID") + ")";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQty);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "QUANTITY_RECEIVE", DbType.Decimal, row["QUANTITY_RECEIVE"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "QUANTITY_INVOICE", DbType.Decimal, row["QUANTITY_INVOICE"]);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "ITEM_ID", DbType.String, row["ITEM_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "UNIT_ID", DbType.String, row["UNIT_ID"].ToString());
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_NO", DbType.String, NEW_TRAN_NO);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, NEW_TRAN_ID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "PR_DETAIL_ID", DbType.String, NEW_PR_DETAIL_ID);
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd, tran);

                    // The data-log copy is made for each updated item and unit row, just as in the
                    // old-order block.
                    if (GARRERIAMain.IsMultiSite)
                    {
                        Command exCmd = new Command(cmd.CommandText, cmd.CommandTimeout, cmd.CommandType, null, UpdateRowSource.None);
                        foreach (DbParameter param in cmd.Parameters)
                        {
                            exCmd.Parameters.Add(new Parameter(param.DbType, param.Direction, param.ParameterName, param.Size, param.SourceColumn, param.SourceColumnNullMapping, param.SourceVersion, param.Value));
                        }
                        Data_Log.InsertDataLog(GARRERIAMain, "COMMAND", exCmd, tran);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one audit entry for the first purchase row: ADD for a new row, EDIT with
        /// before-and-after values for others, and DELETE when the row fails IsValidRow. Nothing is
        /// written when IsLogging is false or the table is empty.
        /// </summary>
        private void DoLogging()
        {
            if (!IsLogging)
            {
                return;
            }

            if (purchase.DataTable.Rows.Count > 0)
            {
                DataRow dr = purchase.DataTable.Rows[0];
                if (purchase.IsValidRow(dr))
                {
                    // Added rows are handled first because they have no original version, and the
                    // EDIT message below reads one.
                    if (dr.RowState == DataRowState.Added)
                    {
                        // The DataRow indexer returns DBNull rather than null for empty fields,
                        // and DBNull.ToString() gives an empty string. The ?. therefore only
                        // guards true nulls. The TRAN_DATE cast needs a non-null date.
                        Logging.Log(GARRERIAMain, ActionType.ADD, dr["TRAN_ID"].ToString() + "," + ((DateTime)dr["TRAN_DATE"]).Date.ToString() + ",No: " + dr["TRAN_NO"]?.ToString()
                            + ",VAT: " + dr["VAT_TRAN_NO"]?.ToString());
                    }
                    else
                    {
                        // The message shows old->new for TRAN_NO and VAT_TRAN_NO, such as
                        // "No:0001->0002". For an unchanged row both sides are equal.
                        Logging.Log(GARRERIAMain, ActionType.EDIT, dr["TRAN_ID"].ToString() + ", Date: " + ((DateTime)dr["TRAN_DATE"]).Date.ToString()
                            + ", No:" + dr["TRAN_NO", DataRowVersion.Original]?.ToString() + "->" + dr["TRAN_NO"].ToString()
                            + ",VAT: " + dr["VAT_TRAN_NO", DataRowVersion.Original]?.ToString() + "->" + dr["VAT_TRAN_NO"]?.ToString());
                    }
                }
                else
                {
                    // Every field is read from the original version, since a deleted row's current
                    // values are unavailable.
                    Logging.Log(GARRERIAMain, ActionType.DELETE, dr["TRAN_ID", DataRowVersion.Original].ToString() + "," + ((DateTime)dr["TRAN_DATE", DataRowVersion.Original]).Date.ToString() + ","
                        + dr["TRAN_NO", DataRowVersion.Original]?.ToString() + ", Vat: " + dr["VAT_TRAN_NO", DataRowVersion.Original]?.ToString());
                }
            }
        }
    }
}
