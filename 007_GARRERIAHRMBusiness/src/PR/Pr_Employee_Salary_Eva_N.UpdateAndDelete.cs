/*
 * Loads, edits and saves employee salary evaluation rows for one table, keyed by code,
 * organization and a pair of dates. LoadEmptyData builds an empty keyed schema, adds decimal
 * helper columns and a summary table, and sorts a default view, while LoadOtherDm and RefreshDm
 * fill lookup tables into the same DataSet. UpdateData stamps creator details on new rows, then
 * saves in one of two ways: on site it deletes changed rows by key and bulk-inserts their new
 * copies in one transaction, and otherwise it hands the DataSet to generated insert, update and
 * delete commands. DeleteInDataWithCondition removes a date range and then reloads.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva_N : ObjectBase
    {
        public override void LoadEmptyData()
        {
            // Load dependent table
            LoadOtherDm();
            // The condition 1 = 2 matches no rows, so LoadDataSet brings back only the column
            // schema and the table starts empty.
            string sql = string.Format("select * from {0} where 1 = 2", TableName);
            DbCommand DbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            // Clearing first drops rows left from an earlier load, because the fill goes into the
            // existing table of the same name in DataSet.
            if (DataTable != null) { DataTable.Clear(); }

            GARRERIAMain.DbMain.LoadDataSet(DbCommand, DataSet, TableName);

            DataTable = DataSet.Tables[TableName];
            // With this four-column key, one code may hold several rows as long as the
            // organization or the date pair differs; Rows.Find needs all four values.
            DataTable.PrimaryKey = new DataColumn[] {
                DataTable.Columns["FIELD_CODE"],
                DataTable.Columns["FIELD_HR_ORGANIZATION_ID"],
                DataTable.Columns["FIELD_DATE"],
                DataTable.Columns["FIELD_DATE_1"]
            };

            // Each name in ARR_LIST_COLUMN_TMP that the query did not return is added as a decimal
            // column defaulting to 0; names already present keep their loaded type, so a second
            // call adds no duplicates.
            for (int i = 0; i < ARR_LIST_COLUMN_TMP.Length; i++)
            {
                if (DataSet.Tables[TableName].Columns.Contains(ARR_LIST_COLUMN_TMP[i]))
                {
                    continue;
                }
                DataColumn newCol = new DataColumn(ARR_LIST_COLUMN_TMP[i], System.Type.GetType("System.Decimal"));
                newCol.DefaultValue = 0;
                DataSet.Tables[TableName].Columns.Add(newCol);
            }

            // The summary table is created only once per DataSet, and its single-column key allows
            // one row per FIELD_CODE.
            if (DataSet.Tables["Pr_Employee_Salary_Common"] == null)
            {
                var commonTable = new DataTable("Pr_Employee_Salary_Common");
                var fieldCodeColumn = commonTable.Columns.Add("FIELD_CODE", Type.GetType("System.String"));
                var countShiftColumn = commonTable.Columns.Add("FIELD_COUNT_SHIFT_WORK", Type.GetType("System.Decimal"));
                var salaryColumn = commonTable.Columns.Add("FIELD_SAL", Type.GetType("System.Decimal"));

                DataSet.Tables.Add(commonTable);
                var table = DataSet.Tables["Pr_Employee_Salary_Common"];
                table.PrimaryKey = new DataColumn[] { DataSet.Tables["Pr_Employee_Salary_Common"].Columns["FIELD_CODE"] };
            }

            view_DataTable = DataTable.DefaultView;
            // FIELD_YEAR and FIELD_MONTH must exist in the loaded schema or in
            // ARR_LIST_COLUMN_TMP, otherwise setting Sort throws.
            view_DataTable.Sort = "FIELD_YEAR, FIELD_MONTH, FIELD_CODE";
        }

        public void DeleteInDataWithCondition()
        {
            DbTransaction tran = null;
            try
            {
                // The lower bound is checked against FIELD_DATE and the upper bound against
                // FIELD_DATE_1, so only rows lying wholly inside the range are removed.
                string sql = string.Format("delete from {0} where convert(nvarchar(10), FIELD_DATE, 101) >= {1} and convert(nvarchar(10), FIELD_DATE_1, 101) <= {2} ", TableName, GARRERIAMain.BuildParameterName("FIELD_DATE"), GARRERIAMain.BuildParameterName("FIELD_DATE_1"));
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIELD_DATE", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIELD_DATE_1", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);

                // Only the logged, multi-site path runs the delete inside an explicit transaction;
                // the other two paths run it as a single statement.
                if (IsDataLog)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        using (DbConnection dbConnection = GARRERIAMain.DbMain.CreateConnection())// Mở kết nối 2
                        {
                            // On site a local transaction is opened on the new connection, using
                            // ReadCommitted when the IsOraGT11Iv system variable is true;
                            // otherwise the data layer's online transaction is used and tran stays
                            // null.
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OnSite)
                            {
                                dbConnection.Open();
                                if (GARRERIAMain.SystemVars["IsOraGT11Iv"].ConvertToBoolean())
                                {
                                    tran = dbConnection.BeginTransaction(IsolationLevel.ReadCommitted);
                                }
                                else
                                {
                                    tran = dbConnection.BeginTransaction();
                                }
                            }
                            else
                            {
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }

                            int iValue = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, tran);

                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OnSite)
                            {
                                tran.Commit();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                            }
                        }

                    }
                    else
                    {
                        int iValue = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                    }
                }
                else
                {
                    int iValue = GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand);
                }
                // Reloading makes DataTable show only the rows left after the delete.
                LoadData();
            }
            catch (Exception ex)
            {
                // A failed rollback is swallowed so that the original exception still reaches the
                // handler and is then rethrown with its stack intact.
                try
                {
                    tran.Rollback();
                }
                catch (Exception)
                {
                }
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                throw;
            }
        }

        public override void LoadOtherDm()
        {
            // Each lookup table is added only when absent, so repeated calls add nothing twice;
            // organizations are copied from the shared cached table, and only active jobs are
            // loaded.
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization") < 0)
            { DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy()); }

            if (DataSet.Tables.IndexOf("Pr_Job") < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Job", "FIELD_CODE", "FIELD_IS_ACTIVE = 1"); }

            if (DataSet.Tables.IndexOf("Pr_Employee") < 0)
            { GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Employee", "FIELD_CODE", "FULL_NAME"); }
        }

        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this reloads even when the tables already exist; organizations
            // are filtered by GetOrganizationFilter in multi-organization setups and to active
            // ones otherwise, and Pr_Employee is not refreshed.
            if (GARRERIAMain.IsMultiOrganization)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization", "*", GetOrganizationFilter());
            }
            else
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization", "*", "FIELD_IS_ACTIVE = 1");
            }
            // Pr_Job
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Job", "FIELD_CODE", "FIELD_IS_ACTIVE = 1");
        }

        public override void CheckBusinessRules()
        {
            // No rules are added beyond those of the base class.
            base.CheckBusinessRules();
        }

        public override void UpdateData()
        {
            // When Is_lock is set nothing is saved, and pending changes stay in the DataSet.
            if (Is_lock) return;
            // Ending edits first makes RowState reflect every pending change before the loops
            // below read it.
            EndEdit();

            CheckBusinessRules();

            foreach (DataRow currentRow in DataTable.Rows)
            {
                switch (currentRow.RowState)
                {
                    case DataRowState.Added:
                        // Header
                        currentRow["FIELD_CREATED_DATE"] = DateTime.Now;
                        string[] strArr = new string[5];
                        strArr[0] = GARRERIAMain.UserInfo.UserID;
                        strArr[1] = "  ";
                        strArr[2] = GARRERIAMain.UserInfo.ClientIP;
                        strArr[3] = "  ";
                        strArr[4] = GARRERIAMain.UserInfo.ClientMachineName;
                        string createdBy = string.Concat(strArr);
                        currentRow["FIELD_CREATED_BY"] = createdBy.Length > 100 ? createdBy.Substring(0, 100) : createdBy;
                        // Only added rows are stamped, so modified rows keep their original
                        // creator fields.
                        currentRow.EndEdit();
                        break;
                }
            }

            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OnSite)
            {
                string sql = "select * from Pr_Employee_Salary where 1 = 2";
                DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
                // dtOld serves as an empty buffer shaped like the target table; only the rows
                // copied into it below are sent.
                var dtOld = GARRERIAMain.DbMain.LoadDataTable(dbCommand, TableName);
                // dtOld is keyed like DataTable, on code, organization and both dates together.
                dtOld.PrimaryKey = new DataColumn[] {
                    dtOld.Columns["FIELD_CODE"],
                    dtOld.Columns["FIELD_HR_ORGANIZATION_ID"],
                    dtOld.Columns["FIELD_DATE"],
                    dtOld.Columns["FIELD_DATE_1"]
                };

                // The delete and the bulk insert share one connection and one transaction; if
                // the transaction is not committed, disposing the connection rolls it back.
                using (SqlConnection connection = new SqlConnection(GARRERIAMain.DbMain.CreateConnection().ConnectionString))
                {
                    connection.Open();
                    SqlTransaction transaction = connection.BeginTransaction();

                    // The old copy of each added, modified or deleted row is removed by its key
                    // before the bulk insert; modified and deleted rows use their original key.
                    foreach (DataRow currentRow in DataTable.Rows)
                    {
                        switch (currentRow.RowState)
                        {
                            case DataRowState.Added:
                                // An added row may share its key with a row already in the
                                // database, so deleting first turns the insert into an overwrite.
                                DeleteByKey(currentRow, DataRowVersion.Current, transaction);
                                break;
                            case DataRowState.Modified:
                            // The Original version is needed because a deleted row has no Current
                            // version, and a modified row's key may have changed.
                            case DataRowState.Deleted:
                                DeleteByKey(currentRow, DataRowVersion.Original, transaction);
                                break;
                        }
                    }

                    foreach (DataRow currentRow in DataTable.Rows)
                    {
                        // Deleted rows are skipped here, so the delete above is their only effect;
                        // helper columns that dtOld lacks are never sent.
                        if (currentRow.RowState == DataRowState.Added || currentRow.RowState == DataRowState.Modified)
                        {
                            var dataRowAdd = dtOld.NewRow();
                            foreach (DataColumn column in dtOld.Columns)
                            {
                                // Every dtOld column must also exist by name in DataTable, or this
                                // indexer throws.
                                dataRowAdd[column.ColumnName] = currentRow[column.ColumnName];
                            }
                            dtOld.Rows.Add(dataRowAdd);
                        }
                    }

                    // With no column mappings, SqlBulkCopy matches columns by position, so dtOld's
                    // column order must match the destination table.
                    using (SqlBulkCopy bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction))
                    {
                        bulkCopy.DestinationTableName = this.TableName;
                        try
                        {
                            bulkCopy.WriteToServer(dtOld);
                            transaction.Commit();
                            // Changes are accepted only after the bulk write succeeds. If it fails,
                            // rows keep their Added, Modified or Deleted state.
                            DataSet.AcceptChanges();
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }
                }
            }
            else
            {
                // Outside on-site mode, inserts, updates and deletes are generated from the table
                // schema, with IdField identifying rows, and Transactional makes the whole batch
                // succeed or fail together.
                int i = GARRERIAMain.DbMain.UpdateDataSet(
                    DataSet
                    , TableName
                    , GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList)
                    , GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList)
                    , GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField)
                    , UpdateBehavior.Transactional
                    , ca6b1f65d2e2b95bd045a7a51f20e7074
                    );
                // Only this table's changes are accepted here, whereas the on-site path accepts
                // changes across the whole DataSet.
                DataSet.Tables[TableName].AcceptChanges();
            }
        }

        // Deletes the database row whose code, organization and both dates match the given
        // version of the row's key.
        private void DeleteByKey(DataRow row, DataRowVersion version, DbTransaction transaction)
        {
            // A row is removed only when all four key columns match exactly, so at most the one
            // stored copy of that key is removed.
            string sql = string.Format("delete from {0} where FIELD_CODE = {1} and FIELD_HR_ORGANIZATION_ID = {2} and FIELD_DATE = {3} and FIELD_DATE_1 = {4}", TableName,
                GARRERIAMain.BuildParameterName("FIELD_CODE"), GARRERIAMain.BuildParameterName("FIELD_HR_ORGANIZATION_ID"),
                GARRERIAMain.BuildParameterName("FIELD_DATE"), GARRERIAMain.BuildParameterName("FIELD_DATE_1"));
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIELD_CODE", DbType.String, row["FIELD_CODE", version]);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIELD_HR_ORGANIZATION_ID", DbType.String, row["FIELD_HR_ORGANIZATION_ID", version]);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIELD_DATE", DbType.DateTime, row["FIELD_DATE", version]);
            GARRERIAMain.DbMain.AddInParameter(dbCommand, "FIELD_DATE_1", DbType.DateTime, row["FIELD_DATE_1", version]);
            GARRERIAMain.DbMain.ExecuteNonQuery(dbCommand, transaction);
        }
    }
}
