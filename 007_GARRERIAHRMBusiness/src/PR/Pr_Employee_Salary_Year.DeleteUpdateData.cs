/*
 * Deletes, saves and creates yearly employee salary rows held in the object's DataTable, and loads
 * the lookup tables those rows refer to. DeleteInDataWithCondition removes rows whose period
 * encloses a date range, then reloads through LoadData. UpdateData stamps modified rows with audit
 * data and then writes the pending changes. In DirectDb mode it does this with a delete followed
 * by a bulk insert; otherwise it uses UpdateDataSet with generated commands. AddNew fills a new
 * row with IDs, user stamps and defaults before adding it to DataTable, so the next UpdateData
 * picks it up as Added.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Year : ObjectBase
    {
        /// <summary>
        /// Deletes rows whose Day_Start is on or before cb8d368a79b7aad7e47559a9683fcd4d0 and whose
        /// Day_End is on or after c8243badc6a5905726e2f04ab7b07a33a. For example, with bounds 1 Mar
        /// and 31 Mar a row spanning 1 Jan to 31 Dec is removed, but one spanning 15 Mar to 31 Mar
        /// is kept because its start is after 1 Mar.
        /// </summary>
        public void DeleteInDataWithCondition()
        {
            // Declared outside the try so the catch block can reach it for a rollback.
            DbTransaction DbTransaction = null;

            try
            {
                //Get command object
                string sql = "DELETE FROM Pr_Employee_Salary_Year WHERE Day_Start <= " + GARRERIAMain.BuildParameterName("Day_Start")
                             + " AND Day_End >= " + GARRERIAMain.BuildParameterName("Day_End");
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

                // Both bounds are bound as DateTime parameters rather than concatenated into the
                // SQL text.
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.DateTime, cb8d368a79b7aad7e47559a9683fcd4d0);
                GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.DateTime, c8243badc6a5905726e2f04ab7b07a33a);

                // Only with data logging on and multi-site enabled is the delete wrapped in a
                // transaction; otherwise it runs as one plain command.
                if (this.IsDataLog && GARRERIAMain.IsMultiSite)
                {
                    using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                    {
                        // DirectDb mode opens its own connection and starts a local ADO.NET
                        // transaction; other modes use the DbMain online transaction calls and
                        // leave DbTransaction null.
                        if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.DirectDb)
                        {
                            conn.Open();
                            // The Enable_Transaction_Local system variable selects ReadCommitted
                            // explicitly; without it the provider's default isolation level
                            // applies.
                            if (StringFuncs.ToBool(GARRERIAMain.SystemVars.GetSystemVar("Enable_Transaction_Local")))
                                DbTransaction = conn.BeginTransaction(IsolationLevel.ReadCommitted);
                            else
                            {
                                DbTransaction = conn.BeginTransaction();
                            }
                        }
                        else
                        {
                            GARRERIAMain.DbMain.BeginTransactionOnline();
                        }

                        // The affected row count is not checked, so a delete that matches no rows
                        // still commits.
                        int RowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(cmd, DbTransaction);

                        // Commit must follow the same mode branch as the begin above, since each
                        // mode keeps its own transaction.
                        if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.DirectDb)
                        {
                            DbTransaction.Commit();
                        }
                        else
                        {
                            GARRERIAMain.DbMain.CommitTransactionOnline();
                        }
                    }
                }
                else
                {
                    int RowAffect = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }

                //Reload DataSet
                LoadData();
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so that the original exception is the one reported
                // and rethrown.
                try
                {
                    DbTransaction.Rollback();
                }
                catch (Exception)
                {
                }

                // The exception goes to the central handler together with the table, its name and
                // its ID field, then is rethrown unchanged to the caller.
                GARRERIAMain.ExceptionManager.HandlingDbException(ex, DataTable, TableNameOrig, IdField);
                throw;
            }
        }

        /// <summary>
        /// Each lookup table is added only when DataSet has no table of that name yet, so repeated
        /// calls do not add duplicates.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (DataSet.Tables.IndexOf("Pr_Hr_Organization_Name") < 0)
                DataSet.Tables.Add(GARRERIAMain.TablePr_Hr_Organization.Copy());

            if (DataSet.Tables.IndexOf("H_Unit") < 0)
            {
                // Loads H_Unit with the arguments Nature and 0; H_Department below uses Is_NN and
                // false. The returned references are not kept.
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "H_Unit", "Nature", "0");
            }

            if (DataSet.Tables.IndexOf("H_Department") < 0)
            {
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "H_Department", "Is_NN", "false");
            }

        }

        /// <summary>
        /// Unlike LoadOtherDm, reloads without checking whether the table already exists. In
        /// multi-organization setups GetOrganizationFilter is the Org_Level argument, otherwise 0.
        /// H_Unit is reloaded too, but H_Department is not.
        /// </summary>
        public override void RefreshDm()
        {
            if (GARRERIAMain.IsMultiOrganization)
            {
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization_Name", "Org_Level", GetOrganizationFilter());
            }
             else
            { 
                DataTable tb = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Pr_Hr_Organization_Name", "Org_Level", "0");
            }
            DataTable tb2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "H_Unit", "Nature", "0");
        }

        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
        }

        public override void UpdateData()
        {
            // A locked object returns without saving anything, and its pending changes stay in
            // DataTable.
            if (Is_lock)
            {
                return;
            }
            // Ends open edits before the row states are read below.
            EndEdit();

            //Update Audit log
            CheckBusinessRules();
            foreach (DataRow dataRow in DataTable.Rows)
            {
                if (dataRow.RowState == DataRowState.Modified)
                {
                    // Only Modified rows are stamped here; Added rows received TimeModify and
                    // AuditLog in AddNew.
                    dataRow["TimeModify"] = DateTime.Now;
                    string updateLog = GARRERIAMain.UserInfo.UserID + "/" +
                                       GARRERIAMain.UserInfo.ClientIP + "/" +
                                       GARRERIAMain.UserInfo.ClientMachineName;
                    // The user/IP/machine string is capped at 200 characters; for example, a
                    // 230-character string keeps its first 200.
                    dataRow["AuditLog"] = (updateLog.Length > 200) ? updateLog.Substring(0, 200) : updateLog;
                    dataRow.EndEdit();
                }
            }

            // In DirectDb mode changes are saved by deleting every modified or deleted row by ID
            // and then bulk inserting all added and modified rows, so a modified row is replaced
            // rather than updated in place. The delete and the bulk copy run in one
            // transaction.
            if (GARRERIAMain.DbMain.WorkingMode == GARRERIAWorkingMode.DirectDb)
            {
                //update in bulkcopy to DB (that mean data write from client to DB directly using table insert in DbServer only)
                string AuditLog = "";
                string sqlExecute = "Select * from Pr_Employee_Salary_Year";
                DbCommand dbCmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlExecute);
                // The destination schema comes from loading the whole table; only its columns are
                // used, so the loaded rows are cleared and do not go back to the server.
                DataTable dtCacheInsert = GARRERIAMain.DbMain.LoadDataTable(dbCmd, TableName);
                dtCacheInsert.Clear();
                // With IdField as the primary key, Rows.Add throws if two rows with the same ID
                // reach the cache.
                dtCacheInsert.PrimaryKey = new DataColumn[] { dtCacheInsert.Columns[IdField] }; //Add Key_ID

                foreach (DataRow dataRow in DataTable.Rows)
                {
                    // A deleted row can only be read through its Original version; reading its
                    // current version throws.
                    if (dataRow.RowState == DataRowState.Deleted)
                    {
                        // Builds a list such as ,'5','9' with each ID quoted; the leading comma is
                        // cut off when the DELETE is composed.
                        AuditLog += ",'" + dataRow[IdField, DataRowVersion.Original].ToString() + "'";
                    }
                    else
                    if (dataRow.RowState == DataRowState.Modified)
                    {
                        AuditLog += ",'" + dataRow[IdField].ToString() + "'";
                    }
                }
                string sSql = string.Empty;
                if (AuditLog != string.Empty)
                {
                    // For IDs 5 and 9 this yields WHERE ID IN ('5','9'). If no row was modified or
                    // deleted, sSql stays empty and no delete is sent.
                    sSql = "DELETE FROM Pr_Employee_Salary_Year WHERE ID IN (" + AuditLog.Substring(1, AuditLog.Length - 1) + ")";
                }

                foreach (DataRow dataRow in DataTable.Rows)
                {
                    if (dataRow.RowState == DataRowState.Added ||
                        dataRow.RowState == DataRowState.Modified)
                    {
                        // ADD or MOdifies need to insert duplicate to this database
                        DataRow row = dtCacheInsert.NewRow();
                        // Values are copied by the destination's column names, so each destination
                        // column must exist in DataTable or the indexer throws.
                        foreach (DataColumn column in dtCacheInsert.Columns)
                        {
                            row[column.ColumnName] = dataRow[column.ColumnName];
                        }
                        dtCacheInsert.Rows.Add(row);
                    }
                }

                // Insert a DataTable batch --------------------------------
                using (SqlConnection sqlConn = new SqlConnection(GARRERIAMain.DbMain.CreateConnection().ConnectionString))
                {
                    sqlConn.Open();
                    using (SqlTransaction sqlTran = sqlConn.BeginTransaction())
                    using (SqlBulkCopy objSQlBulkCopy = new SqlBulkCopy(sqlConn, SqlBulkCopyOptions.Default, sqlTran))
                    {
                        objSQlBulkCopy.DestinationTableName = TableName;
                        try
                        {
                            // The delete runs first, inside the same transaction, so a modified
                            // row's old record is gone before its new copy with the same ID is
                            // inserted.
                            if (sSql != string.Empty)
                                new SqlCommand(sSql, sqlConn, sqlTran).ExecuteNonQuery();
                            objSQlBulkCopy.WriteToServer(dtCacheInsert);
                            sqlTran.Commit();
                            // AcceptChanges runs only after the commit, so on failure the DELETE
                            // is rolled back and the pending row states stay for a later save.
                            DataSet.AcceptChanges();
                        }
                        catch (Exception ex) { throw ex; }
                    }
                }
            }
            else
            {
                // Outside DirectDb, the inserts, updates and deletes are applied through commands
                // generated from DataTable. ExcludedFieldList is passed to the insert and update
                // builders, and ca6b1f65d2e2b95bd045a7a51f20e7074 is the final argument.
                int RowAffect = GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName,
                                    GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                                    GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                                    GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField),
                                    UpdateBehavior.Standard, ca6b1f65d2e2b95bd045a7a51f20e7074);
                // Accepts only this table's changes, whereas the DirectDb branch accepts the whole
                // DataSet.
                DataSet.Tables[TableName].AcceptChanges();
            }
        }

        /// <summary>
        /// Fills each bound field of a new row by a fixed priority: first the ID, then named system
        /// fields, then type defaults for non-nullable fields. A DefaultHashTable entry overrides
        /// any of these.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = DataTable.NewRow();
            bool isIdFieldFound = false;

            foreach (FieldInfo field in FieldCollection)
            {
                if (field.IsBound)
                {
                    if (field.FieldName.Equals(IdField))
                    {
                        // A Guid ID is created locally; any other ID type is taken from
                        // GenerateNewId for the table.
                        if (field.FieldType == DataFieldType.IsGuid)
                        {
                            row[field.FieldName] = Guid.NewGuid();
                        }
                        else
                        {
                            row[field.FieldName] = GARRERIAMain.TableManager.GenerateNewId(TableName);
                        }
                        isIdFieldFound = true;
                    }
                    else if (field.FieldName.Equals("RecOrgID"))
                    {
                        row[field.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else if (field.FieldName.Equals("AuditLog"))
                    {
                        string updateLog = GARRERIAMain.UserInfo.UserID + "/" +
                                           GARRERIAMain.UserInfo.ClientIP + "/" +
                                           GARRERIAMain.UserInfo.ClientMachineName;
                        row[field.FieldName] = (updateLog.Length > 200) ? updateLog.Substring(0, 200) : updateLog;
                    }
                    else if (field.FieldName.Equals("UserID"))
                    {
                        row[field.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if (field.FieldName.Equals("TimeCreate") || field.FieldName.Equals("TimeModify"))
                    {
                        row[field.FieldName] = DateTime.Now;
                    }
                    else if (field.FieldName.Equals("Pretax_Tax_Deflag"))
                    {
                        row[field.FieldName] = 0;
                    }
                    else if (field.FieldName.Equals("SeqNo"))
                    {
                        // SeqNo continues after the last order; for example, a last order of 7
                        // gives 8.
                        row[field.FieldName] = GetLastOrder() + 1;
                    }
                    else if (field.FieldName.Equals("Trang_Thai_Hien_Thoi"))
                    {
                        row[field.FieldName] = 0;
                    }
                    else if (!field.AllowDbNull)
                    {
                        // Non-nullable fields with no specific rule get an empty string, today's
                        // date, an empty Guid or 0 by type, so they are not left null.
                        if (field.FieldType == DataFieldType.IsString)
                        {
                            row[field.FieldName] = String.Empty;
                        }
                        else if (field.FieldType == DataFieldType.IsDateTime)
                        {
                            row[field.FieldName] = DateTime.Today.Date;
                        }
                        else if (field.FieldType == DataFieldType.IsGuid)
                        {
                            row[field.FieldName] = Guid.Empty;
                        }
                        else
                        {
                            row[field.FieldName] = 0;
                        }

                    }

                    // This check comes after the rules above, so a master/detail default replaces
                    // whatever they set, including a generated ID.
                    if (DefaultHashTable[field.FieldName] != null)        //Dat gia tri mac dinh doi voi du lieu master/detail
                    {
                        row[field.FieldName] = GetDefaultValue(field.FieldName);
                    }
                }
            }
            // If no bound field matched IdField and the ID is an integer, an ID is still
            // generated; an empty result leaves the ID column unset.
            if (!isIdFieldFound)
                if (IdFieldType == DataFieldType.IsInteger)
                {
                    string sAutoNo = GARRERIAMain.TableManager.GenerateNewId(TableName);
                    if (sAutoNo != string.Empty)
                    {
                        row[IdField] = sAutoNo;
                    }
                }

            //Nhung gia tri mac dinh sau cung
            row["Day_Start"] = Day_Start;
            // Day_Start, Day_End and Noi_Dung are assigned after the field loop, so they override
            // any type default or DefaultHashTable value for those columns.
            row["Day_End"] = Day_End;

            row["Noi_Dung"] = c70d6f5559b639748edaab1992ccf65d2;
            // Adding the row marks it as Added, so the next UpdateData inserts it, by bulk copy in
            // DirectDb mode.
            DataTable.Rows.Add(row);
            return row;
        }
    }
}
