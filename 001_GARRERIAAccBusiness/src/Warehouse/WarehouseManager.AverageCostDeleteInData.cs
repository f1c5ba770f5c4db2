/*
 * Recomputes weighted-average unit costs for one warehouse over a report period, deletes single
 * warehouse lines (optionally logging the delete for multi-site replication), and reads back a
 * line's stored unit price. CalculateAverageCost loads the period's transfer rows that touch the
 * warehouse into one WAREHOUSE table. It builds per-item totals in TMPDATA from opening balances,
 * receipts and negated earlier issues, then passes each item's average to UpdatePrice with two
 * sorted views over those rows. The priced rows go through UpdateLedger and are saved, and a copy
 * taken before the save feeds UpdateTransactions. DeleteInData fills the shared mDataLog table
 * before opening its transaction, so the log insert commits together with the delete.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.ShareBusiness.Acc;
using GARRERIA.Global.Interface;
using GARRERIA.Base.Utilities;
using Functions = GARRERIA.Base.Utilities.Functions;

namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        #region Costing Method

        /// <summary>
        /// Only items whose DM_ITEM.COST_METHOD equals CostMethod.BQ take part; every query below
        /// repeats that filter through the join on dm_item.
        /// </summary>
        public void CalculateAverageCost(ReportPeriod dataperiod, string warehouseid)
        {
            //neu he thong khong co hang hoa bình quân gia quyen thi khong can tinh lai gia
            string sql = "SELECT COUNT(*) FROM DM_ITEM WHERE COST_METHOD='" + CostMethod.BQ + "'";
            object result = this.mGARRERIAMain.DbMain.ExecuteScalar(this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql));
            // A null or DBNull count also ends the method early, the same as a count of zero.
            if (result != null && result != DBNull.Value)
            {
                if (Convert.ToInt32(result) == 0)
                {
                    return;
                }
            }
            else
                return;

            // mDmOrganization is cached on the instance, so the active-organization table is
            // loaded only on the first call and reused after that.
            if (mDmOrganization == null)
            {
                this.mDmOrganization = this.mGARRERIAMain.TableManager.LoadLocalizedTableDefinition(DataName.DM_ORGANIZATION, "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string filter;

            const string subOrg = "CALCULATE_ITEM_COST_FOR_SUB_ORG";
            // The system variable decides the scope of every query below. When it is true,
            // Dm_Organization.GetOrganizationFilter builds the filter from the cached organization
            // table. Otherwise only rows of the current user's organization are used.
            if ((bool)this.mGARRERIAMain.SystemVars.GetSystemVar(subOrg))
            {
                filter = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, mDmOrganization);
            }
            else
            {
                filter = "ORGANIZATION_ID='" + this.mGARRERIAMain.UserInfo.OrganizationID + "'";
            }

            const string decqty = "DECIMAL_QTY";
            int qtydec = (int)this.mGARRERIAMain.SystemVars.GetSystemVar(decqty);
            const string decprice = "DECIMAL_PRICE";
            int pricedec = (int)this.mGARRERIAMain.SystemVars.GetSystemVar(decprice);
            const string pricedecorig = "DECIMAL_PRICE_ORIG";
            int pricedecorg = (int)this.mGARRERIAMain.SystemVars.GetSystemVar(pricedecorig);

            string tran_id_notcalculated = this.mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_NOT_CALCULATED").ToString();

            // An empty setting is replaced by a fixed literal before it goes into the NOT IN list
            // of the in-period receipt query.
            if (tran_id_notcalculated == string.Empty)
            {
                tran_id_notcalculated = "ABCXYZABC";
            }

            string issuetran_id_notcalculated = this.mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_CALCULATED").ToString();

            string tran_id_not_applied = this.mGARRERIAMain.SystemVars.GetSystemVar("RECEIVE_TRAN_ID_APPLIED").ToString();

            string isstranid = this.mGARRERIAMain.SystemVars.GetSystemVar("ISSUE_TRAN_ID_NOT_APPLIED").ToString();

            string transfer = this.mGARRERIAMain.SystemVars.GetSystemVar("TRAN_ID_WAREHOUSE_TRANSFER").ToString();


            DataSet ds = new DataSet();


            // First load into WAREHOUSE: rows of this warehouse with ISSUE_RECEIVE 'X' dated
            // inside the period. These are among the rows whose prices UpdatePrice may set.
            sql = @"select warehouse.TRAN_ID,WAREHOUSE.ISSUE_RECEIVE,WAREHOUSE.TRAN_DATE,warehouse.PR_KEY_WAREHOUSE,warehouse.PR_KEY,warehouse.PR_KEY_DETAIL,warehouse.WAREHOUSE_ID,warehouse.WAREHOUSE_ID_ISSUE,warehouse.ITEM_ID,warehouse.UNIT_PRICE,warehouse.QUANTITY,warehouse.AMOUNT,warehouse.AMOUNT_EXTRA from warehouse inner join dm_item on warehouse.item_id=dm_item.item_id where warehouse_id=" + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND ISSUE_RECEIVE='X' AND tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) + " AND " + filter + " AND COST_METHOD='" + CostMethod.BQ + "'";
            DbCommand command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.LoadDataSet(command, ds, "WAREHOUSE");

            // The second load appends to the same WAREHOUSE table. It adds 'N' rows that sit in
            // other warehouses but name this warehouse as WAREHOUSE_ID_ISSUE, so both sides of a
            // transfer end up in dt. The same warehouse id is bound to both parameters.
            sql = @"select warehouse.TRAN_ID,WAREHOUSE.ISSUE_RECEIVE,WAREHOUSE.TRAN_DATE,warehouse.PR_KEY_WAREHOUSE,warehouse.PR_KEY,warehouse.PR_KEY_DETAIL,warehouse.WAREHOUSE_ID,warehouse.WAREHOUSE_ID_ISSUE,warehouse.ITEM_ID,warehouse.UNIT_PRICE,warehouse.QUANTITY,warehouse.AMOUNT,warehouse.AMOUNT_EXTRA from warehouse  inner join dm_item on warehouse.item_id=dm_item.item_id where issue_receive='N' AND warehouse_id <> " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " AND tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) + " AND " + filter + " AND WAREHOUSE_ID_ISSUE=" + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID_ISSUE") + " AND COST_METHOD='" + CostMethod.BQ + "'";
            command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID_ISSUE", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.LoadDataSet(command, ds, "WAREHOUSE");


            DataTable dt = ds.Tables["WAREHOUSE"];
            // The two views share dt but are sorted differently: dwh is keyed by receiving
            // warehouse and item, and dissue by issuing warehouse, item and ISSUE_RECEIVE.
            // UpdatePrice gets both, so rows can be found from either side of a transfer, and
            // edits made through either view change dt.
            DataView dwh = new DataView(dt, "", "WAREHOUSE_ID,ITEM_ID", DataViewRowState.CurrentRows);
            DataView dissue = new DataView(dt, "", "WAREHOUSE_ID_ISSUE,ITEM_ID,ISSUE_RECEIVE", DataViewRowState.CurrentRows);

            // The next four queries all append to TMPDATA, one row set per item each. This one
            // loads the opening balance stored at the first day of the year.
            sql = "SELECT WAREHOUSE_BALANCE.ITEM_ID, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE_BALANCE inner join dm_item on WAREHOUSE_BALANCE.item_id=dm_item.item_id WHERE TRAN_DATE=" + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + "  AND COST_METHOD = '" + CostMethod.BQ + "' AND " + filter + " AND WAREHOUSE_ID=" + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY WAREHOUSE_BALANCE.ITEM_ID";

            command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.LoadDataSet(command, ds, "TMPDATA");

            // Receipts from the first day of the year up to, but not including, the period start;
            // the strict < keeps the period's own receipts out of this set.
            sql = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(dataperiod.DayStart) + " AND ISSUE_RECEIVE = '" + IssueReceive.RECEIVE + "'  AND COST_METHOD = '" + CostMethod.BQ + "' AND " + filter + " AND WAREHOUSE_ID=" + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY WAREHOUSE.ITEM_ID";


            command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.LoadDataSet(command, ds, "TMPDATA");


            // Receipts inside the period, both bounds inclusive, leaving out any TRAN_ID listed in
            // RECEIVE_TRAN_ID_NOT_CALCULATED.
            sql = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY) AS QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStart) + " and tran_date <= " + Functions.ParseDate(dataperiod.DayEnd) + " AND ISSUE_RECEIVE = '" + IssueReceive.RECEIVE + "' and TRAN_ID NOT IN " + Functions.PopulateString(tran_id_notcalculated) + "  AND COST_METHOD = '" + CostMethod.BQ + "' AND WAREHOUSE_ID = " + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and " + filter + " GROUP BY WAREHOUSE.ITEM_ID";

            command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.LoadDataSet(command, ds, "TMPDATA");

            // Issues before the period are negated so that adding them to the sets above gives a
            // net figure. In-period issues are not subtracted, so the average covers opening stock
            // plus everything received up to the period end.
            sql = "SELECT WAREHOUSE.ITEM_ID, SUM(QUANTITY* (-1)) AS QUANTITY, SUM(AMOUNT* (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA* (-1)) AS AMOUNT_EXTRA FROM WAREHOUSE inner join dm_item on warehouse.item_id=dm_item.item_id WHERE Tran_date >= " + Functions.ParseDate(dataperiod.DayStartOfFirstYear) + " and tran_date < " + Functions.ParseDate(dataperiod.DayStart) + " AND ISSUE_RECEIVE = '" + IssueReceive.ISSUE + "'  AND COST_METHOD = '" + CostMethod.BQ + "' AND " + filter + " AND WAREHOUSE_ID=" + this.mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " GROUP BY WAREHOUSE.ITEM_ID";


            command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(command, "WAREHOUSE_ID", DbType.String, warehouseid);
            this.mGARRERIAMain.DbMain.LoadDataSet(command, ds, "TMPDATA");


            // GroupTable is called with ITEM_ID as the key and the three amount columns as values.
            // The loop below then reads one row per TMPDATA entry as that item's totals.
            Functions.GroupTable(ds, "TMPDATA", "TMPDATA", "ITEM_ID", "QUANTITY,AMOUNT,AMOUNT_EXTRA");

            // Example: net QUANTITY 10, AMOUNT 250 and AMOUNT_EXTRA 30 give price 25 and
            // priceextra 3. No rounding is applied here.
            foreach (DataRow dr in ds.Tables["TMPDATA"].Rows)
            {
                decimal quantity = (decimal)dr["QUANTITY"];

                decimal price = 0;
                decimal priceextra = 0;

                decimal amount = (decimal)dr["AMOUNT"];
                decimal amountextra = (decimal)dr["AMOUNT_EXTRA"];

                // A zero net quantity leaves both prices at 0 instead of dividing by zero. A
                // negative net quantity, possible after the negated issues, still divides and
                // yields a signed price.
                if (quantity != 0)
                {
                    price = amount / quantity;
                    priceextra = amountextra / quantity;
                }

                // UpdatePrice also receives the raw totals, not just the averages.
                this.UpdatePrice(dwh, dissue, warehouseid, dr["ITEM_ID"].ToString(), quantity, price, priceextra, amount, amountextra);
            }

            // UpdateLedger runs on dt after all items have been priced and before dt is saved.
            UpdateLedger(dt, dataperiod);

            // The copy is taken before saving because the adapter update accepts changes on dt.
            // dtt keeps the modified rows and their values for UpdateTransactions.
            DataTable dtt = dt.Copy();

            // The update command is built over dt, with PR_KEY_DETAIL, TRAN_ID and ISSUE_RECEIVE
            // passed as its column list, and is sent in batches of mBatchSize. No insert or delete
            // command is given.
            this.mGARRERIAMain.DbMain.UpdateDataSet(ds, DataName.WAREHOUSE, null, this.mGARRERIAMain.DbMain.CreateUpdateCommand(DataName.WAREHOUSE, dt,
                "PR_KEY_DETAIL,TRAN_ID,ISSUE_RECEIVE"), null, UpdateBehavior.Standard, mBatchSize);

            UpdateTransactions(dtt, dataperiod);

            // The DataSet is cleared at the end; dtt is a separate copy, so UpdateTransactions has
            // already received its data.
            Functions.ClearDataSet(ds);
        }

        #endregion

        #region Data Log

        /// <summary>
        /// Deletes the WAREHOUSE rows matching both tran_id and pr_key_warehouse. The logging block
        /// runs only when data logging is on, the system is multi-site, and WAREHOUSE is a bound
        /// table.
        /// </summary>
        public void DeleteInData(string tran_id, object pr_key_warehouse)
        {
            DbTransaction tran = null;

            if (this.IsDataLog && this.mGARRERIAMain.IsMultiSite && this.mGARRERIAMain.CommunicateManager.IsBoundField(DataName.WAREHOUSE))
            {
                String sql = "SELECT PR_KEY_WAREHOUSE from WAREHOUSE where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key_warehouse=" + mGARRERIAMain.BuildParameterName("pr_key_warehouse");
                DbCommand selectCommand = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                this.mGARRERIAMain.DbMain.AddInParameter(selectCommand, "tran_id", DbType.String, tran_id);
                this.mGARRERIAMain.DbMain.AddInParameter(selectCommand, "pr_key_warehouse", DbType.Guid, pr_key_warehouse);
                DataTable dt = this.mGARRERIAMain.DbMain.LoadDataTable(selectCommand, DataName.WAREHOUSE);
                // mDataLog is shared instance state and is emptied before new entries are added,
                // so only this delete's entries are written.
                this.mDataLog.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // An object of the type registered for WAREHOUSE is created to carry the
                    // delete. Only its DataState and IdValue are set before it is serialized to
                    // XML and zipped into OBJECT_VALUE.
                    IHead head = (IHead)Activator.CreateInstance(((Global.Classes.ClassInfo)Global.Classes.Registrator.Hash[DataName.WAREHOUSE]).Type);

                    bool isadd = false;
                    // A log entry is added only when WAREHOUSE is a required field for the
                    // communicate manager. Otherwise the row is skipped and nothing is logged for
                    // it.
                    if (this.mGARRERIAMain.CommunicateManager.IsRequiredField(DataName.WAREHOUSE))
                    {
                        isadd = true;
                        head.DataState = Global.Classes.DataState.Delete;
                        head.IdValue = dr["PR_KEY_WAREHOUSE"];
                    }
                    if (isadd)
                    {
                        DataRow drNew = mDataLog.NewRow();
                        drNew["TABLE_NAME"] = DataName.WAREHOUSE;
                        drNew["LOG_TIME"] = DateTime.Now;
                        drNew["OBJECT_VALUE"] = Global.Utilities.Functions.Zip(Global.Utilities.Functions.ToXml(head));
                        drNew["IS_UPLOAD"] = 0;
                        drNew["USER_ID"] = this.mGARRERIAMain.UserInfo.UserID.ToUpper();
                        // On a child site IS_DOWNLOAD is left empty. On other sites it holds one
                        // character per NUMBER_WORKSTATION: three workstations give "000" when
                        // WAREHOUSE is a name field and "111" when it is not.
                        if (this.mGARRERIAMain.IsChildSite)
                        {
                            drNew["IS_DOWNLOAD"] = string.Empty;
                        }
                        else
                        {
                            string downloadby = string.Empty;
                            int numberDownloadServer = Convert.ToInt32(this.mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                            if (this.mGARRERIAMain.CommunicateManager.IsNameField(DataName.WAREHOUSE))
                            {
                                for (int i = 0; i < numberDownloadServer; i++)
                                {
                                    downloadby += "0";
                                }
                            }
                            else
                            {
                                for (int i = 0; i < numberDownloadServer; i++)
                                {
                                    downloadby += "1";
                                }
                            }
                            drNew["IS_DOWNLOAD"] = downloadby;
                        }

                        drNew.EndEdit();
                        mDataLog.Rows.Add(drNew);
                    }
                }
            }

            try
            {
                using (DbConnection openConnection = this.mGARRERIAMain.DbMain.CreateConnection())
                {
                    // In DatabaseServer mode an explicit transaction is opened on a new
                    // connection. In other modes DbMain's online transaction is used, and tran
                    // stays null.
                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.DatabaseServer)
                    {
                        openConnection.Open();
                        tran = openConnection.BeginTransaction();
                    }
                    else
                    {
                        this.mGARRERIAMain.DbMain.BeginTransactionOnline();
                    }

                    // The delete and the log insert below share tran, so they commit or fail
                    // together.
                    string sql = "delete from warehouse where tran_id=" + this.mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key_warehouse=" + this.mGARRERIAMain.BuildParameterName("pr_key_warehouse");
                    DbCommand command = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                    this.mGARRERIAMain.DbMain.AddInParameter(command, "tran_id", DbType.String, tran_id);
                    this.mGARRERIAMain.DbMain.AddInParameter(command, "pr_key_warehouse", DbType.Guid, pr_key_warehouse);
                    this.mGARRERIAMain.DbMain.ExecuteNonQuery(command, tran);

                    // Log rows are inserted only on a multi-site system, and mDataLog is cleared
                    // afterwards so the same entries are not written again.
                    if (this.mGARRERIAMain.IsMultiSite && this.mDataLog.Rows.Count > 0)
                    {
                        this.mGARRERIAMain.DbMain.UpdateTable(this.mDataLog, this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", mDataLog, "PR_KEY"), null, null, tran);
                        this.mDataLog.Clear();
                    }

                    if (this.mGARRERIAMain.DbMain.WorkingMode == WorkingMode.DatabaseServer)
                    {
                        tran.Commit();
                    }
                    else
                    {
                        this.mGARRERIAMain.DbMain.CommitTransactionOnline();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during rollback, including one raised when tran is null, is
                // swallowed so that the original exception is the one rethrown.
                try { tran.Rollback(); }
                catch (Exception) { }
                throw ex;
            }
        }

        /// <summary>
        /// The row must carry TRAN_ID and PR_KEY_WAREHOUSE columns; TRAN_ID is passed as a string
        /// and the key as its raw value.
        /// </summary>
        public void DeleteInData(DataRow row)
        {
            this.DeleteInData(row["TRAN_ID"].ToString(), row["PR_KEY_WAREHOUSE"]);
        }

        /// <summary>
        /// Returns a copy of the UNIT_PRICE rows whose TRAN_ID, PR_KEY and PR_KEY_DETAIL all match;
        /// the two keys are bound as Guid parameters. An empty table means no matching line.
        /// </summary>
        public DataTable GetWarehouseData(string tranid, object prkey, object prkeydetail)
        {
            string sql = "SELECT UNIT_PRICE FROM WAREHOUSE WHERE TRAN_ID=" + mGARRERIAMain.DbMain.BuildParameterName("TRAN_ID")
                + " AND PR_KEY=" + mGARRERIAMain.DbMain.BuildParameterName("PR_KEY") + " AND PR_KEY_DETAIL=" + mGARRERIAMain.DbMain.BuildParameterName("PR_KEY_DETAIL");
            DbCommand cmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "TRAN_ID", DbType.String, tranid);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY", DbType.Guid, prkey);
            mGARRERIAMain.DbMain.AddInParameter(cmd, "PR_KEY_DETAIL", DbType.Guid, prkeydetail);

            return mGARRERIAMain.DbMain.LoadDataTable(cmd, DataName.WAREHOUSE).Copy();
        }

        #endregion
    }
}
