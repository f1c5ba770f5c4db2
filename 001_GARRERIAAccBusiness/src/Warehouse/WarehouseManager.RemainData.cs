/*
 * Reads and deletes stock movement rows in the WAREHOUSE table and builds remaining-balance tables
 * for one warehouse and item. RemoveAll deletes the rows of one transaction. In multi-site mode it
 * first builds one deletion entry per row in the shared mDataLog table and inserts them into
 * DATA_LOG after the delete. Each GetRemainData* method loads three result sets into the same
 * "REMAINITEMDATA" table: opening balances from WAREHOUSE_BALANCE_VIEW, receipts (ISSUE_RECEIVE
 * 'N'), and issues ('X') with their sums negated. Functions.GroupTable is then given the key
 * columns and the QUANTITY, AMOUNT and AMOUNT_EXTRA columns, and a copy of the grouped table is
 * returned. The variants differ only in their key columns and date filters, and two of them add an
 * organization filter from mDmOrganization, which is loaded lazily and kept on the instance.
 */
using System;
using System.Data;
using GARRERIA.Base.Business;
using GARRERIA.Global.Classes;
using GARRERIA.Base.Systems;
using System.Data.Common;
using GARRERIA.Base.Utilities;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Global.Interface;

namespace GARRERIA.AccBusiness.Warehouse
{
    public partial class WarehouseManager
    {
        /// <summary>
        /// Deletes every WAREHOUSE row matching tran_id and pr_key, with pr_key bound as a Guid.
        /// Log entries are built only when IsDataLog, IsMultiSite and IsBoundField("WAREHOUSE") are
        /// all true.
        /// </summary>
        public void RemoveAll(string tran_id, object pr_key)
        {
            string sql;
            DbCommand cmd;
            if (this.IsDataLog)
            {
                if (mGARRERIAMain.IsMultiSite)
                {
                    if (this.mGARRERIAMain.CommunicateManager.IsBoundField("WAREHOUSE"))
                    {
                        // The keys are read before the delete, using the same where-clause as the
                        // delete, because the rows no longer exist once it has run.
                        sql = "select PR_KEY_WAREHOUSE from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" + mGARRERIAMain.BuildParameterName("pr_key");
                        cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
                        this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
                        this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
                        DataTable _dtID = this.mGARRERIAMain.DbMain.LoadDataTable(cmd, "WAREHOUSE");

                        // Any entries left in the shared mDataLog from an earlier call are
                        // discarded here, so only this call's deletions are written at the end.
                        this.mDataLog.Clear();
                        foreach (DataRow dr in _dtID.Rows)
                        {
                            // Instantiates the type registered under "WAREHOUSE" in
                            // Registrator.Hash. The later IHead casts throw if that type does not
                            // implement IHead.
                            object logObject = Activator.CreateInstance(((ClassInfo)Registrator.Hash["WAREHOUSE"]).Type);
                            bool result = false;
                            // The IsRequiredField check does not depend on the row, so it either
                            // logs all rows of this call or none of them. When it is false, result
                            // stays false and no entry is added.
                            if (this.mGARRERIAMain.CommunicateManager.IsRequiredField("WAREHOUSE"))
                            {
                                result = true;
                                ((IHead)logObject).DataState = DataState.Deleted;
                                ((IHead)logObject).IdValue = dr["PR_KEY_WAREHOUSE"];
                            }
                            if (result)
                            {
                                DataRow _drLog = this.mDataLog.NewRow();
                                _drLog["TABLE_NAME"] = "WAREHOUSE";
                                _drLog["LOG_TIME"] = DateTime.Now;
                                // The marked object is serialized to XML and then compressed, and
                                // that compressed value is what the log row carries.
                                _drLog["OBJECT_VALUE"] = GARRERIA.Global.Utilities.Functions.Zip(GARRERIA.Global.Utilities.Functions.ToXml(logObject));
                                _drLog["IS_UPLOAD"] = 0;
                                // The user id is stored upper-cased, so entries from the same user
                                // match regardless of how the id was typed.
                                _drLog["USER_ID"] = this.mGARRERIAMain.UserInfo.UserID.ToUpper();
                                // On a child site IS_DOWNLOAD is left empty. Only the non-child
                                // branch builds a per-workstation string.
                                if (this.mGARRERIAMain.IsChildSite)
                                {
                                    _drLog["IS_DOWNLOAD"] = string.Empty;
                                }
                                else
                                {
                                    string _children = string.Empty;
                                    // IS_DOWNLOAD gets one character per workstation. For example,
                                    // NUMBER_WORKSTATION = 3 gives "000" when IsNameField is true
                                    // and "111" otherwise. A value of 0 or less leaves the string
                                    // empty.
                                    int _numberWs = Convert.ToInt32(this.mGARRERIAMain.SystemVars.GetSystemVar("NUMBER_WORKSTATION"));
                                    if (mGARRERIAMain.CommunicateManager.IsNameField("WAREHOUSE"))
                                    {
                                        for (int i = 0; i < _numberWs; i++)
                                        {
                                            _children = _children + "0";
                                        }
                                    }
                                    else
                                    {
                                        for (int i = 0; i < _numberWs; i++)
                                        {
                                            _children = _children + "1";
                                        }
                                    }
                                    _drLog["IS_DOWNLOAD"] = _children;
                                }
                                // EndEdit closes the pending edit on the new row before Rows.Add
                                // attaches it to mDataLog.
                                _drLog.EndEdit();
                                this.mDataLog.Rows.Add(_drLog);
                            }
                        }
                    }
                }
            }
            // The delete runs whether or not any log entries were built.
            sql = "delete from warehouse where tran_id=" + mGARRERIAMain.BuildParameterName("tran_id") + " and pr_key=" +mGARRERIAMain.BuildParameterName("pr_key");
            cmd = this.mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "tran_id", DbType.String, tran_id);
            this.mGARRERIAMain.DbMain.AddInParameter(cmd, "pr_key", DbType.Guid, pr_key);
            this.mGARRERIAMain.DbMain.ExecuteNonQuery(cmd);

            // Log rows are inserted only after ExecuteNonQuery returns. If the delete throws,
            // nothing is written to DATA_LOG and the entries stay in mDataLog until the next call
            // clears them.
            if ((mGARRERIAMain.IsMultiSite == true) && (mDataLog.Rows.Count > 0))
            {
                // Builds an insert command for DATA_LOG from the mDataLog columns with PR_KEY as
                // the key, and pushes the added rows through UpdateTable. The table is cleared
                // afterwards so a later call cannot insert them again.
                DbCommand command = this.mGARRERIAMain.DbMain.CreateInsertCommand("DATA_LOG", this.mDataLog, "PR_KEY");
                this.mGARRERIAMain.DbMain.UpdateTable(this.mDataLog, command, null, null, UpdateBehavior.Standard);
                mDataLog.Clear();
            }
        }

        /// <summary>
        /// Returns the same table as GetRemainDataDD, keyed by UNIT_PRICE only.
        /// </summary>
        public DataTable GetRemainData(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            return GetRemainDataDD(warehouse_id, item_id, todate, pr_key);
        }

        // group by đơn giá
        public DataTable GetRemainDataDD(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            // The organization table is loaded on the first call only, limited to ACTIVE=1 rows,
            // and reused by later calls on this instance.
            if (mDmOrganization == null)
            {
                this.mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            // The returned filter text is appended to each of the three queries below, so every
            // load is limited to the same organizations.
            string sqlOrganization = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);

            DataSet _dsData = new DataSet();
            // The opening set has no date condition. It sums everything in the balance view for
            // this warehouse and item, per unit price.
            string sql = "select UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            sql += " FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND " + sqlOrganization + " GROUP BY UNIT_PRICE";
            DbCommand dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);

            // All three loads use the table name "REMAINITEMDATA", so their rows accumulate in one
            // table before grouping.
            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            // Receipts are counted up to and including todate and enter with positive sums.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND " + sqlOrganization + " GROUP BY UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE", DbType.Date, todate);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA";
            // Issues are negated, and the row whose PR_KEY_DETAIL equals pr_key is left out. For
            // example, opening 10, receipts 5 and other issues 3 at one price give rows 10, 5 and
            // -3, which total 12 once grouped.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND PR_KEY_DETAIL <> " + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND " + sqlOrganization + " GROUP BY UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            Functions.GroupTable(_dsData, "REMAINITEMDATA", "REMAINITEMDATA", "UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            // The grouped table is copied because ClearDataSet empties _dsData, and the caller
            // receives only the copy.
            DataTable _dtResult = _dsData.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(_dsData);
            return _dtResult;
        }


        // group by ngày nhập
        public DataTable GetRemainDataDDLN(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            // Shares the lazily loaded mDmOrganization with GetRemainDataDD, so whichever method
            // runs first loads it.
            if (mDmOrganization == null)
            {
                this.mDmOrganization = mGARRERIAMain.TableManager.LoadLocalizedTableDefinition("DM_ORGANIZATION", "ORGANIZATION_ID,ORGANIZATION_NAME,ORGANIZATION_TYPE,PARENT_ORGANIZATION_ID", "ACTIVE=1");
            }
            string sqlOrganization = Dm_Organization.GetOrganizationFilter(this.mGARRERIAMain, this.mDmOrganization);

            DataSet _dsData = new DataSet();
            string sql = "select RECEIVE_DATE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            // The opening set is limited to rows whose TRAN_DATE equals BalanceDate. That date is
            // written into the SQL as text by Functions.ParseDate rather than bound as a
            // parameter. Rows are grouped by RECEIVE_DATE and UNIT_PRICE.
            sql += " FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND " + sqlOrganization + " AND TRAN_DATE=" + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " GROUP BY RECEIVE_DATE,UNIT_PRICE";
            DbCommand dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select TRAN_DATE AS RECEIVE_DATE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            // A receipt's own TRAN_DATE is aliased to RECEIVE_DATE, so its transaction date
            // becomes its receive-date key. Only receipts dated from BalanceDate through todate
            // are included.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND " + sqlOrganization + " GROUP BY TRAN_DATE,UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE", DbType.Date, todate);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select RECEIVE_DATE,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA";
            // Issues are kept by their RECEIVE_DATE on or before todate and their TRAN_DATE on or
            // after BalanceDate. Grouped by receive date, they offset the receipts that share that
            // date and price.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND RECEIVE_DATE <= " + mGARRERIAMain.BuildParameterName("RECEIVE_DATE") + " AND PR_KEY_DETAIL <> " + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " AND TRAN_DATE >= " + Functions.ParseDate(mGARRERIAMain.BalanceDate) + " AND " + sqlOrganization + " GROUP BY RECEIVE_DATE,UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            // The RECEIVE_DATE parameter is bound to todate. For example, a receipt of 10 at price
            // 5 on day D and an issue of 4 with RECEIVE_DATE D at price 5 give rows 10 and -4,
            // which net to 6 for key (D, 5).
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "RECEIVE_DATE", DbType.Date, todate);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            Functions.GroupTable(_dsData, "REMAINITEMDATA", "REMAINITEMDATA", "RECEIVE_DATE,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            // The result is copied before ClearDataSet empties the data set.
            DataTable _dtResult = _dsData.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(_dsData);
            return _dtResult;
        }

        // group by lot no
        public DataTable GetRemainDataDDLOT(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            // Unlike the two variants above, this one applies no organization filter and no
            // BalanceDate restriction. The opening set covers the whole view for the warehouse and
            // item.
            DataSet _dsData = new DataSet();
            // The view's EXPIRE_DATE is aliased to EXPIRED_DATE so its rows fall into the same
            // column as the WAREHOUSE queries, and all three sets share one key.
            string sql = "select LOT_NO,EXPIRE_DATE AS EXPIRED_DATE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            sql += " FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " GROUP BY LOT_NO,EXPIRE_DATE,UNIT_PRICE";
            DbCommand dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select LOT_NO,EXPIRED_DATE,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            // Receipts are limited to TRAN_DATE on or before todate and grouped by lot, expiry
            // date and unit price.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " GROUP BY LOT_NO,EXPIRED_DATE,UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE", DbType.Date, todate);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select LOT_NO,EXPIRED_DATE,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA";
            // The issue query has no date condition, so todate does not limit it. Every issue for
            // the item in this warehouse counts, except the row keyed by pr_key.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND PR_KEY_DETAIL <> " + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " GROUP BY LOT_NO,EXPIRED_DATE,UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            Functions.GroupTable(_dsData, "REMAINITEMDATA", "REMAINITEMDATA", "LOT_NO,EXPIRED_DATE,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            // The grouped lot table is copied out before the data set is cleared.
            DataTable _dtResult = _dsData.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(_dsData);
            return _dtResult;
        }

        // group by seri no
        public DataTable GetRemainDataDDSeriNo(string warehouse_id, string item_id, DateTime todate, object pr_key)
        {
            // The key has thirteen columns, from RECEIVE_DATE through UNIT_PRICE. Movements that
            // differ in any one of them, such as location or a serial field, stay on separate
            // rows. No organization or BalanceDate filter is applied.
            DataSet _dsData = new DataSet();
            string sql = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            sql += " FROM WAREHOUSE_BALANCE_VIEW WHERE WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE";
            DbCommand dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE, sum(quantity) as QUANTITY, SUM(AMOUNT) AS AMOUNT, SUM(AMOUNT_EXTRA) AS AMOUNT_EXTRA";
            // Receipts are limited to TRAN_DATE on or before todate. They use the table's own
            // RECEIVE_DATE column, not an alias, so they match the view rows by their recorded
            // receive date.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'N' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND TRAN_DATE <= " + mGARRERIAMain.BuildParameterName("TRAN_DATE") + " GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "TRAN_DATE", DbType.Date, todate);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            sql = "select RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE, sum(quantity * (-1)) as QUANTITY, SUM(AMOUNT * (-1)) AS AMOUNT, SUM(AMOUNT_EXTRA * (-1)) AS AMOUNT_EXTRA";
            // Issues carry no date condition, as in the lot variant. They are negated and grouped
            // on the same thirteen columns so they cancel against matching receipts.
            sql += " FROM WAREHOUSE WHERE ISSUE_RECEIVE = 'X' AND WAREHOUSE_ID=" + mGARRERIAMain.BuildParameterName("WAREHOUSE_ID") + " and ITEM_ID=" + mGARRERIAMain.BuildParameterName("ITEM_ID") + " AND PR_KEY_DETAIL <> " + mGARRERIAMain.BuildParameterName("PR_KEY_DETAIL") + " GROUP BY RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE";
            dbCmd = mGARRERIAMain.DbMain.GetSqlStringCommand(sql);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "WAREHOUSE_ID", DbType.String, warehouse_id);
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "ITEM_ID", DbType.String, item_id);
            // pr_key keeps that issue detail row out of the sum.
            mGARRERIAMain.DbMain.AddInParameter(dbCmd, "PR_KEY_DETAIL", DbType.Guid, pr_key);

            mGARRERIAMain.DbMain.LoadDataSet(dbCmd, _dsData, "REMAINITEMDATA");
            //group by
            Functions.GroupTable(_dsData, "REMAINITEMDATA", "REMAINITEMDATA", "RECEIVE_DATE,ITEM_WIDTH,ITEM_HEIGHT,ITEM_DEPTH,ITEM_SIZE,ITEM_LOCATION,ITEM_SERI_NO,ITEM_SERI_NO1,ITEM_SERI_NO2,ITEM_GRADE_ID,ITEM_GRADE1_ID,ITEM_STATUS_ID,UNIT_PRICE", "QUANTITY,AMOUNT,AMOUNT_EXTRA");
            // The grouped table is copied before ClearDataSet empties _dsData, and the copy is
            // what is returned.
            DataTable _dtResult = _dsData.Tables["REMAINITEMDATA"].Copy();
            Functions.ClearDataSet(_dsData);
            return _dtResult;
        }
    }
}
