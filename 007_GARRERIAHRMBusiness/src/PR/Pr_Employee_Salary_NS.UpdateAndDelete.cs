/*
 * Deletes salary rows in a date range, loads the lookup tables the salary screen uses, and saves
 * newly added salary rows through a stored procedure. DeleteInDataWithCondition binds the tungay
 * and denngay fields as the date range, runs the delete inside an explicit transaction only on the
 * offline multi-site logging path, and then reloads the data. LoadOtherDm fills each lookup table
 * only when it is missing from the shared DataSet, while RefreshDm reloads them regardless.
 * UpdateData stops if the period is locked, copies new period-0 rows into a table-valued
 * parameter, and accepts changes only after the procedure returns an empty message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;


namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_NS : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Bound as From_Date, the lower end of the range deleted by DeleteInDataWithCondition.
        /// </summary>
        private DateTime tungay;
        /// <summary>
        /// Bound as To_Date, the upper end of the same range.
        /// </summary>
        private DateTime denngay;

        // Delete a List of Employee with conditions
        public void DeleteInDataWithCondition()
        {
            // This stays null unless the offline multi-site logging branch opens a transaction. On
            // every other path, the Rollback call in the catch fails and is swallowed by the inner
            // catch.
            DbTransaction transaction = null;
            try
            {
                // The SQL is built as: first fragment, From_Date placeholder, second fragment,
                // To_Date placeholder. BuildParameterName produces the placeholder names that the
                // AddInParameter calls below bind by name.
                string cmd_txt = string.Concat(SQLBuilderDB.SQL.PR.Pr_Salary.DeleteInViewWithConditionsByListTypeExchange, GARRERIAMain.BuildParameterName("From_Date"),
                    SQLBuilderDB.SQL.PR.Pr_Salary.DeleteInViewWithConditionsByListTypeExchange_ToDate, GARRERIAMain.BuildParameterName("To_Date"));
                DbCommand myCommand = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_txt);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "From_Date", DbType.DateTime, tungay);
                GARRERIAMain.DbMain.AddInParameter(myCommand, "To_Date", DbType.DateTime, denngay);

                #region "IsDataLog: Ghi lại thao tác vào CSDL"
                // Thêm log
                if (base.IsDataLog)
                {
                    // Only the logging and multi-site combination runs under an explicit
                    // transaction. Both other branches execute the command directly with no
                    // transaction.
                    if (GARRERIAMain.IsMultiSite)
                    {
                        // The using block disposes the connection after the commit, which also
                        // ends any transaction left open if the command throws.
                        using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // Tạo kết nối và mở kết nối
                            if (GARRERIAMain.DbMain.WorkingMode == GARRERIA.Base.Enums.WorkingMode.OFFLINE)
                            {
                                conn.Open();
                                // When PREVENT_PHANTOMREAD is true, Serializable isolation holds
                                // range locks, so rows inserted concurrently into the same date
                                // range cannot appear while the delete runs.
                                if (Convert.ToBoolean(GARRERIAMain.SystemVars[GARRERIA.Base.Enums.GARRERIAMainSystemVars.PREVENT_PHANTOMREAD]) == true)
                                {
                                    transaction = conn.BeginTransaction(IsolationLevel.Serializable);
                                }
                                else
                                {
                                    transaction = conn.BeginTransaction();
                                }
                            }
                            else
                            {
                                // Kiểm tra và ngắt kết nối Online
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }

                            // In online mode, transaction is still null at this point. The
                            // transaction is then driven through BeginTransactionOnline and
                            // CommitTransactionOnline on DbMain.
                            int kq = GARRERIAMain.DbMain.ExecuteNonQuery(myCommand, transaction);
                            // Commit
                            if (GARRERIAMain.DbMain.WorkingMode == GARRERIA.Base.Enums.WorkingMode.OFFLINE)
                            {
                                transaction.Commit();
                            }
                            else
                            {
                                // Kiểm tra và kết nối Online
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                            }
                        }
                    }
                    else
                    {
                        // Ko ghi lại log
                        int kq = GARRERIAMain.DbMain.ExecuteNonQuery(myCommand);
                    }
                }
                else
                {
                    // Ko ghi lại log
                    int kq = GARRERIAMain.DbMain.ExecuteNonQuery(myCommand);
                }
                #endregion

                // Đổ lại dữ liệu
                this.LoadData();
            }
            catch (Exception ex)
            {
                try
                {
                    //Roll back to save point
                    transaction.Rollback();

                }
                catch (Exception)
                {
                    // Do nothing; the only reason for the rollback is to release locks
                }
                // The exception manager receives the exception together with this object's table,
                // original table name and id field. The bare throw then rethrows with the original
                // stack trace.
                base.GARRERIAMain.ExceptionManager.HandlingDbException(ex, base.DataTable, base.TableNameOrig, base.IdField);
                throw;
            }
        }

        /// <summary>
        /// Each lookup table is loaded only if the DataSet does not already contain it, so repeated
        /// calls do not query again.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (this.DataSet.Tables.IndexOf(SQLBuilderDB.Enum.Pr_Organization.TABLE_NAME) < 0)
            {
                // Danh mục tổ chức 
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // Load theo ORGANIZATION
                    string filter = GetOrganizationFilter() + " and pr_type_id = '" + DataSetMaster.SQLBuilderDBEnum.Pr_OrganizationEnum.Pr_Type_ID.NVIEN_DV + "'";
                    DataTable dtOrg = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, SQLBuilderDB.Enum.Pr_Organization.TABLE_NAME, SQLBuilderDB.Enum.Pr_Organization.VIEW,
                    GetOrganizationFilter(), filter);
                }
                else
                {
                    // Load FULL
                    string filter_full = SQLBuilderDB.Enum.Pr_Organization.Pr_Type_ID + " = '" + DataSetMaster.SQLBuilderDBEnum.Pr_OrganizationEnum.Pr_Type_ID.NVIEN_DV + "'";
                    DataTable dtOrg = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, SQLBuilderDB.Enum.Pr_Organization.TABLE_NAME, SQLBuilderDB.Enum.Pr_Organization.VIEW, SQLBuilderDB.Enum.Pr_Organization.ID, filter_full);
                }
            }

            // Load cơ cấu ngân sách
            if (DataSet.Tables.IndexOf(SQLBuilderDB.Enum.Fm_Budget.TABLE_NAME) < 0)
            {
                DataTable dt1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SQLBuilderDB.Enum.Fm_Budget.TABLE_NAME, SQLBuilderDB.Enum.Fm_Budget.VIEW, SQLBuilderDB.Enum.Fm_Budget.BUDGET_ID);
            }
            // Danh mục trạng thái -Active
            if (DataSet.Tables.IndexOf(SQLBuilderDB.Enum.AD_Active.TABLE_NAME) < 0)
            {
                DataTable dt_AD_Active = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SQLBuilderDB.Enum.AD_Active.TABLE_NAME, SQLBuilderDB.Enum.AD_Active.VIEW, SQLBuilderDB.Enum.AD_Active.ID);
            }
            // Danh mục tỉ giá
            if (this.DataSet.Tables.IndexOf(SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME) < 0)
            {

                // After loading, the exchange-rate table gets a composite key of exchange date and
                // currency. Rows.Find can then look up a rate by a date and currency pair, and
                // setting the key throws if two rows share that pair.
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME, SQLBuilderDB.Enum.Fm_Exchange_2.VIEW, SQLBuilderDB.Enum.Fm_Exchange_2.ID);
                DataTable dtAD_Partner = DataSet.Tables[SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME];
                DataColumn[] key = new DataColumn[2];
                // Xác định khóa chính (ngày tỉ giá, loại tiền)
                key[0] = DataSet.Tables[SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME].Columns[SQLBuilderDB.Enum.Fm_Exchange_2.Exchange_Date];
                key[1] = DataSet.Tables[SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME].Columns[SQLBuilderDB.Enum.Fm_Exchange_2.Currency_ID];
                dtAD_Partner.PrimaryKey = key;
            }
            if (this.DataSet.Tables.IndexOf(SQLBuilderDB.Enum.AD_Exchange_Type.TABLE_NAME) < 0)
            {

                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, SQLBuilderDB.Enum.AD_Exchange_Type.TABLE_NAME, SQLBuilderDB.Enum.AD_Exchange_Type.VIEW, SQLBuilderDB.Enum.AD_Exchange_Type.ID);

            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this method reloads unconditionally and loads organizations without
        /// the NVIEN_DV type filter. It does not reload the active-status table.
        /// </summary>
        public override void RefreshDm()
        {
            if (GARRERIAMain.IsMultiOrganization)
            {
                // Load theo ORGANIZATION
                DataTable dtOrg = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SQLBuilderDB.Enum.Pr_Organization.TABLE_NAME, SQLBuilderDB.Enum.Pr_Organization.VIEW, GetOrganizationFilter());
            }
            else
            {
                // Load FULL
                DataTable dtOrg = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SQLBuilderDB.Enum.Pr_Organization.TABLE_NAME, SQLBuilderDB.Enum.Pr_Organization.VIEW, SQLBuilderDB.Enum.Pr_Organization.ID);
            }

            // Cơ cấu ngân sách
            DataTable dtBudget = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SQLBuilderDB.Enum.Fm_Budget.TABLE_NAME, SQLBuilderDB.Enum.Fm_Budget.VIEW, SQLBuilderDB.Enum.Fm_Budget.BUDGET_ID);

            // Danh mục tỉ giá
            DataTable dtExchange = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME, SQLBuilderDB.Enum.Fm_Exchange_2.VIEW, SQLBuilderDB.Enum.Fm_Exchange_2.ID);
            DataTable dt2 = DataSet.Tables[SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME];
            DataColumn[] key2 = new DataColumn[2];

            key2[0] = DataSet.Tables[SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME].Columns[SQLBuilderDB.Enum.Fm_Exchange_2.Exchange_Date];
            key2[1] = DataSet.Tables[SQLBuilderDB.Enum.Fm_Exchange_2.TABLE_NAME].Columns[SQLBuilderDB.Enum.Fm_Exchange_2.Currency_ID];
            // This applies the same composite key as LoadOtherDm after the reload, so lookups by
            // exchange date and currency keep working.
            dt2.PrimaryKey = key2;
            DataTable dtExchangeType = GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, SQLBuilderDB.Enum.AD_Exchange_Type.TABLE_NAME, SQLBuilderDB.Enum.AD_Exchange_Type.VIEW, SQLBuilderDB.Enum.AD_Exchange_Type.ID);
        }
        /// <summary>
        /// This adds no rules of its own. UpdateData calls it so that base validation runs before
        /// anything is saved.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        // Lay ten don vi
        public string GetPrOrganizationName(string pr_organization_id)
        {
            // Rows.Find needs a primary key on the organization table. If the id is not found, the
            // method returns an empty string rather than null.
            DataRow dmV = DataSet.Tables[SQLBuilderDB.Enum.Pr_Organization.TABLE_NAME].Rows.Find(pr_organization_id);
            if (dmV != null)
                return dmV[SQLBuilderDB.Enum.Pr_Organization.Pr_Organization_Name].ToString();
            else
                return string.Empty;
        }

        public override void UpdateData()
        {

            // When the period starting at Day_Start is locked for PR_SALARY plus TypeData, the
            // method returns without saving or throwing, and the pending changes remain.
            if (Pr_Sa_Lock.Check_LockData(GARRERIAMain, Day_Start, Pr_Sa_Lock_Type.PR_SALARY + TypeData))
                return;

            // Pending edits are committed first, so the business rules and the loop below see the
            // final values of each row.
            base.EndEdit();
            CheckBusinessRules();

            string cmd_pr_organization = SQLBuilderDB.SQL.PR.Pr_Employee_Salary_NS_DM.Pr_Organization;
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_pr_organization);
            DataTable dt = GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);
            // The key on pr_organization_id makes dt.Rows.Add throw if two copied rows share an
            // id. Any rows the query itself returns stay in dt and are counted and sent along with
            // the copies.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["pr_organization_id"] };

            // One server timestamp is taken once and stamped on every row saved in this call.
            DateTime updateTime = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
            foreach (DataRow drF in base.DataTable.Rows)
            {
                DataRow dr = drF;
                // Only rows that are still marked None and were added since the last AcceptChanges
                // are processed. Modified and deleted rows are left untouched here.
                if (Convert.ToInt16(dr["modstatus"]) == (Int16)GARRERIA.Base.Enums.ModStatus.None)
                    if (dr.RowState == DataRowState.Added)
                    {
                        // Only period-0 rows are copied into the procedure's table. Added rows of
                        // other periods are just marked Update and are not sent.
                        if (Convert.ToInt16(dr["period"]) == 0)
                        {
                            // THÔNG TIN HỆ THỐNG
                            dr["updatetime"] = updateTime;
                            string[] strupdatedata = { GARRERIAMain.UserInfo.UserID, " (desktop)", GARRERIAMain.UserInfo.ClientIP, " (desktop)", GARRERIAMain.UserInfo.ClientMachineName };
                            string strjoin = string.Concat(strupdatedata);
                            // For example, user A, IP B and machine C give "A (desktop)B
                            // (desktop)C", which is 23 characters. Longer results are cut to 100
                            // characters.
                            dr["updatedata"] = strjoin.Length > 100 ? strjoin.Substring(0, 100) : strjoin;
                            // Do hoàn toàn phần tạo dòng cha
                            DataRow drAdd = dt.NewRow();

                            foreach (DataColumn dc in dt.Columns)
                            {
                                // Columns are copied by name, so every column of dt must also
                                // exist in the edited table, or the indexer throws.
                                drAdd[dc.ColumnName] = dr[dc.ColumnName];
                            }
                            dt.Rows.Add(drAdd);
                        }
                        // Thu cap
                        dr["ModStatus"] = GARRERIA.Base.Enums.ModStatus.Update;
                        // Marking the row Update keeps it from being picked up again while this
                        // save is in progress. The catch below resets it to None if saving fails.
                        dr.EndEdit();
                    }
            }

            // Luu xuong kho du lieu
            try
            {
                if (dt.Rows.Count > 0)
                {
                    // Encryption is turned off only when there is something to send. The finally
                    // block turns it back on whichever branch ran and whether or not an exception
                    // was thrown.
                    base.GARRERIAMain.SetConnectionEncryption(false);
                    cmd_pr_organization = "Pr_Employee_Salary_NS_DM_Insert";
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(cmd_pr_organization);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The whole DataTable is passed as a SQL Server table-valued parameter, so its
                    // columns must line up with the procedure's table type.
                    cmd.Parameters.Add(new System.Data.SqlClient.SqlParameter("_TBLPr_Organization", dt)
                    {
                        SqlDbType = SqlDbType.Structured
                    });
                    GARRERIAMain.DbMain.AddInParameter(cmd, "_UserID", DbType.String, GARRERIAMain.UserInfo.UserID);
                    GARRERIAMain.DbMain.AddInParameter(cmd, "_Local_network", DbType.String, GARRERIAMain.UserInfo.Local_network);

                    // The procedure reports failure through this output of up to 2000 characters,
                    // not through an exception.
                    GARRERIAMain.DbMain.AddOutParameter(cmd, "_Message", DbType.String, 2000);
                    int ret = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);

                    string message = cmd.Parameters["_Message"].Value.ToString();
                    if (!String.IsNullOrEmpty(message))
                    {
                        // A non-empty message becomes an exception, which sends control to the
                        // catch that resets ModStatus.
                        throw new Exception(message);
                    }
                    // AcceptChanges turns Added rows into Unchanged ones, so a later UpdateData
                    // will not send them again.
                    base.DataSet.AcceptChanges();
                }
                else
                {
                    base.DataSet.AcceptChanges();
                }
            }
            // Các trường hợp lỗi khác
            catch (Exception ex)
            {
                // On any failure, every row still in the Added state gets ModStatus None again,
                // including rows that were not copied, so the next UpdateData retries them.
                foreach (DataRow drF in base.DataTable.Rows)
                {
                    DataRow dr = drF;
                    if (dr.RowState == DataRowState.Added)
                    {
                        dr["ModStatus"] = GARRERIA.Base.Enums.ModStatus.None;
                        dr.EndEdit();
                    }
                }
                // Save Error
                GARRERIA.Base.Systems.ExceptionManager.SaveLogError(DataTable4Tax_Solution.HISTORY_PATH, ex);
                throw ex;
            }
            finally
            {
                //reset
                base.GARRERIAMain.SetConnectionEncryption(true);
            }
        }
    }
}
