/*
 * Keeps an employee salary table in memory in sync with the database, loads the lookup tables it
 * uses, and builds new rows with default values. AddNew fills a new row and adds it to DataTable.
 * UpdateData then stamps modified rows with the time and a user/machine string and saves the
 * changes. In offline mode it runs one statement over the keys of deleted and modified rows, then
 * bulk-copies added and modified rows, all inside a single SqlClient transaction. In online mode
 * it uses DbMain's generated insert, update and delete commands. DeleteInDataWithCondition runs a
 * date-bounded command and reloads; LoadOtherDm loads lookups once, while RefreshDm reloads them
 * every time.
 */
using System;
using System.Data;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using GARRERIA.Base.Systems;
using App.Helpers;
namespace GARRERIA.IIBusiness.PR
{
    public partial class Pr_Employee_Salary : GARRERIA.Base.Classes.ObjectBase
    {


        /// <summary>
        ///  Delete
        /// </summary>
        public void DeleteInDataWithCondition()
        {
            // Stays null on every path except multi-site offline logging. If it is null, the
            // Rollback in the catch throws, and the empty inner catch swallows that, so the
            // original error still reaches the handler.
            DbTransaction oTransaction = null;
            try
            {
                // The SQL text is concatenated from string-table pieces and two names from
                // BuildParameterName, so the dates go in as parameters rather than as literal
                // text.
                string strSql = string.Concat(StringTable.Get(41391), GARRERIAMain.BuildParameterName(StringTable.Get(10720)), StringTable.Get(13220), GARRERIAMain.BuildParameterName(StringTable.Get(10739)));
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // Both bounds are typed DbType.Date and take the instance values startDate and
                // endDate.
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(10720), DbType.Date, startDate);
                GARRERIAMain.DbMain.AddInParameter(cmd, StringTable.Get(10739), DbType.Date, endDate);
                // An explicit transaction is used only when data logging and multi-site are both
                // on; every other case calls ExecuteNonQuery directly.
                if (IsDataLog)
                {
                    if (GARRERIAMain.IsMultiSite)
                    {
                        using (DbConnection cn = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // Offline mode opens its own connection and transaction, using
                            // Snapshot isolation when the system variable is true and the provider
                            // default otherwise.
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                            {
                                cn.Open();
                                if ((bool)GARRERIAMain.SystemVars.GetSystemVar(StringTable.Get(41494)))
                                {
                                    oTransaction = cn.BeginTransaction(System.Data.IsolationLevel.Snapshot);
                                }
                                else
                                {
                                    oTransaction = cn.BeginTransaction();
                                }
                            }
                            else
                            {
                                // Online mode leaves the transaction to DbMain, so oTransaction
                                // stays null when it is passed to ExecuteNonQuery below.
                                GARRERIAMain.DbMain.BeginTransactionOnline();
                            }
                            GARRERIAMain.DbMain.ExecuteNonQuery(cmd, oTransaction);
                            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
                            {
                                oTransaction.Commit();
                            }
                            else
                            {
                                GARRERIAMain.DbMain.CommitTransactionOnline();
                            }
                        }
                    }
                    else
                    {
                        GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    }
                }
                else
                {
                    GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                // Reloads the data so the in-memory table matches the database after the command.
                LoadData();
            }
            catch (Exception err)
            {
                try
                {
                    oTransaction.Rollback();
                }
                catch (Exception)
                {
                }
                // The error is passed to the handler together with the table, original table name
                // and id field. It is then rethrown with "throw;", which keeps its stack trace.
                GARRERIAMain.ExceptionManager.HandlingDbException(err, DataTable, TableNameOrig, IdField);
                throw;
            }
        }


        /// <summary>
        ///  Load Danh mục bổ xung
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is loaded only if the DataSet lacks it, so repeated calls skip
            // tables already present.
            if (DataSet.Tables.IndexOf(StringTable.Get(11109)) < 0)
            {
                if (GARRERIAMain.IsMultiOrganization)
                {
                    // In multi-organization mode, GetOrganizationFilter is used on its own and
                    // also wrapped between two string-table pieces to form the row filter.
                    string strFilter = string.Concat(StringTable.Get(41543), GetOrganizationFilter(), StringTable.Get(41658));
                    GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(11109), StringTable.Get(41703), GetOrganizationFilter(), strFilter);
                }
                else
                {
                    // In single-organization mode, a fixed filter string is used and
                    // StringTable.Get(11227) replaces the organization filter.
                    string strFilter = StringTable.Get(41867);
                    DataTable dtTemp = GARRERIAMain.TableManager.LoadTableByCommand(DataSet, StringTable.Get(11109), StringTable.Get(41703), StringTable.Get(11227), strFilter);
                }
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(11188)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(11188), StringTable.Get(42015), StringTable.Get(11152));
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(42098)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(42098), StringTable.Get(42133), StringTable.Get(11152));
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(42208)) < 0)
            {
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(42208), StringTable.Get(36391), StringTable.Get(11227));
            }
            if (DataSet.Tables.IndexOf(StringTable.Get(42245)) < 0)
            {
                // Once loaded, this table gets a two-column composite primary key so Rows.Find can
                // locate a row by both values. The key is set only on this first load, because
                // later calls skip the block.
                GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(42245), StringTable.Get(36391), StringTable.Get(11227));
                DataTable dt = DataSet.Tables[StringTable.Get(42245)];
                DataColumn[] PrimaryKeyColumnsEmployee_PayIDEmployee_ID = new DataColumn[2];
                PrimaryKeyColumnsEmployee_PayIDEmployee_ID[0] = DataSet.Tables[StringTable.Get(42245)].Columns[StringTable.Get(10791)];
                PrimaryKeyColumnsEmployee_PayIDEmployee_ID[1] = DataSet.Tables[StringTable.Get(42245)].Columns[StringTable.Get(42304)];
                dt.PrimaryKey = PrimaryKeyColumnsEmployee_PayIDEmployee_ID;
            }
        }


        /// <summary>
        /// nạp lại danh mục
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, every table here is reloaded unconditionally.
            if (GARRERIAMain.IsMultiOrganization)
            {
                DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(11109), StringTable.Get(41703), GetOrganizationFilter());
            }
            else
            {
                DataTable dtDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(11109), StringTable.Get(41703), StringTable.Get(11152));
            }
            DataTable TableCountingDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(42098), StringTable.Get(42133), StringTable.Get(11152));
            DataTable TableEmployeeSalaryDm = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(42245), StringTable.Get(36391), StringTable.Get(11227));
            // The composite primary key is set again on the reloaded table.
            DataTable dt = DataSet.Tables[StringTable.Get(42245)];
            DataColumn[] PrimaryKeyColumnsEmployee_PayIDEmployee_ID = new DataColumn[2];
            PrimaryKeyColumnsEmployee_PayIDEmployee_ID[0] = DataSet.Tables[StringTable.Get(42245)].Columns[StringTable.Get(42343)];
            PrimaryKeyColumnsEmployee_PayIDEmployee_ID[1] = DataSet.Tables[StringTable.Get(42245)].Columns[StringTable.Get(42304)];
            dt.PrimaryKey = PrimaryKeyColumnsEmployee_PayIDEmployee_ID;
            GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.Get(11188), StringTable.Get(42368), StringTable.Get(11152));
        }


        /// <summary>
        /// Kiểm tra nguyên tắc nhập liệu
        /// </summary>
        public override void CheckBusinessRules()
        {
            // Adds no rules beyond the base class. UpdateData calls this before writing, so an
            // exception raised here stops the save.
            base.CheckBusinessRules();
        }


        /// <summary>
        /// UpdateData
        /// </summary>
        public override void UpdateData()
        {
            // A locked object returns silently and nothing is saved.
            if (Is_lock) return;
            // Commits pending edits first, so their rows already show as Modified when the
            // stamping loop checks RowState.
            EndEdit();
            CheckBusinessRules();
            IEnumerator ie = DataTable.Rows.GetEnumerator();
            using (ie as IDisposable)
            {
                while (ie.MoveNext())
                {
                    DataRow dr = ((DataRow)(ie.Current));
                    // Only modified rows are stamped here; added rows receive their user/machine
                    // value in AddNew.
                    if (dr.RowState == System.Data.DataRowState.Modified)
                    {
                        dr[StringTable.Get(18660)] = DateTime.Now;
                        // User ID, client IP and machine name are joined with the
                        // StringTable.Get(42447) separator. The result is cut to its first 99
                        // characters, so a 120-character string keeps characters 0 to 98.
                        string strUserUpdateComputerName = string.Concat(GARRERIAMain.UserInfo.UserID, StringTable.Get(42447), GARRERIAMain.UserInfo.ClientIP, StringTable.Get(42447), GARRERIAMain.UserInfo.ClientMachineName);
                        dr[StringTable.Get(18687)] = (strUserUpdateComputerName.Length > 99 ? strUserUpdateComputerName.Substring(0, 99) : strUserUpdateComputerName);
                        dr.EndEdit();
                    }
                }
            }
            // The offline path writes through a direct SqlClient connection instead of DbMain's
            // update commands.
            if (GARRERIAMain.DbMain.WorkingMode == WorkingMode.OffLine)
            {
                string strSql = StringTable.Get(42454);
                DbCommand sqlCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // The columns of this loaded table decide which fields are copied from DataTable
                // before the bulk copy.
                DataTable dtPr_Employee_Salary = GARRERIAMain.DbMain.LoadDataTable(sqlCommand, TableName);
                DataColumn[] PrimaryKeyPr_Employee_Salary = new DataColumn[1];
                PrimaryKeyPr_Employee_Salary[0] = dtPr_Employee_Salary.Columns[StringTable.Get(5237)];
                dtPr_Employee_Salary.PrimaryKey = PrimaryKeyPr_Employee_Salary;

                // Gets one fragment per deleted or modified row: a prefix piece, the row key, and
                // a suffix piece. Deleted rows must be read through DataRowVersion.Original,
                // because reading current values of a deleted DataRow throws.
                string cols = string.Empty;
                ie = DataTable.Rows.GetEnumerator();
                using (ie as IDisposable)
                {
                    while (ie.MoveNext())
                    {
                        DataRow dr = ((DataRow)(ie.Current));
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            cols = string.Concat(cols, StringTable.Get(749),
                                dr[StringTable.Get(5237), DataRowVersion.Original].ToString(), StringTable.Get(42541));
                        }
                        else if (dr.RowState == DataRowState.Modified)
                        {
                            cols = string.Concat(cols, StringTable.Get(749),
                                dr[StringTable.Get(5237)].ToString(), StringTable.Get(42541));
                        }
                    }
                }
                try
                {
                    using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(GARRERIAMain.DbMain.GetConnectionString()))
                    {
                        cn.Open();
                        using (System.Data.SqlClient.SqlTransaction TrSqlTransaction = cn.BeginTransaction())
                        {
                            try
                            {
                                // Skipped when no row was deleted or modified. Otherwise the final
                                // character of cols is dropped before the list is wrapped in the
                                // statement text; with three rows, the three fragments are joined
                                // and only the last character is removed.
                                if (cols != string.Empty)
                                {
                                    strSql = string.Concat(StringTable.Get(42546), cols.Substring(0, cols.Length - 1), StringTable.Get(1051));
                                    using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(strSql, cn))
                                    {
                                        command.Transaction = TrSqlTransaction;
                                        int SqlResult = command.ExecuteNonQuery();
                                    }
                                }
                                ie = DataTable.Rows.GetEnumerator();
                                using (ie as IDisposable)
                                {
                                    while (ie.MoveNext())
                                    {
                                        DataRow dr = ((DataRow)(ie.Current));
                                        // Added and modified rows are copied column by column into
                                        // dtPr_Employee_Salary. Every column of that table must
                                        // also exist in DataTable, or the indexer throws and the
                                        // transaction rolls back.
                                        if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                                        {
                                            DataRow drPr_Employee_Salary = dtPr_Employee_Salary.NewRow();
                                            IEnumerator colsHrBioProfile = dtPr_Employee_Salary.Columns.GetEnumerator();
                                            using (colsHrBioProfile as IDisposable)
                                            {
                                                while (colsHrBioProfile.MoveNext())
                                                {
                                                    DataColumn col = ((DataColumn)(colsHrBioProfile.Current));
                                                    drPr_Employee_Salary[col.ColumnName] = dr[col.ColumnName];
                                                }
                                            }
                                            dtPr_Employee_Salary.Rows.Add(drPr_Employee_Salary);
                                        }
                                    }
                                }
                                // KeepIdentity writes the source rows' identity values instead of
                                // letting the server assign them. The bulk copy shares the
                                // transaction with the keyed statement, so both commit or roll
                                // back together.
                                using (System.Data.SqlClient.SqlBulkCopy bulkCopy = new System.Data.SqlClient.SqlBulkCopy(cn, System.Data.SqlClient.SqlBulkCopyOptions.KeepIdentity, TrSqlTransaction))
                                {
                                    bulkCopy.DestinationTableName = TableName;
                                    bulkCopy.WriteToServer(dtPr_Employee_Salary);
                                }
                                TrSqlTransaction.Commit();
                                // Changes are accepted only after the commit succeeds, so a
                                // failure leaves row states intact for another attempt.
                                DataSet.AcceptChanges();
                            }
                            catch (Exception err)
                            {
                                TrSqlTransaction.Rollback();
                                throw err;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    throw err;
                }
            }
            else
            {
                // Insert and update commands omit ExcludedFieldList, and update and delete locate
                // rows by IdField. With UpdateBehavior.Standard, Enterprise Library stops at the
                // first failing row.
                int result = GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName, GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList), GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList), GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), UpdateBehavior.Standard);
                // Accepts changes on the saved table only, not on the whole DataSet.
                DataSet.Tables[TableName].AcceptChanges();
            }
        }


        /// <summary>
        /// gán giá trị mặc định cho dòng mới
        /// </summary>
        /// <returns></returns>
        public override DataRow AddNew()
        {
            DataRow dr = DataTable.NewRow();
            bool isIdentity = false;
            // Only bound fields get values; the chain below picks one rule per field name.
            foreach (GARRERIA.Base.Systems.FieldInfo fi in FieldCollection)
            {
                if (fi.IsBound == true)
                {
                    // The id field receives a new Guid or a key from
                    // ConditionalSelector.GetNewKey. isIdentity records that the id is filled so
                    // string id generation is skipped later.
                    if (fi.FieldName == StringTable.Get(5237))
                    {
                        if (fi.FieldType == DbType.Guid)
                        {
                            dr[fi.FieldName] = Guid.NewGuid();
                        }
                        else
                        {
                            dr[fi.FieldName] = ConditionalSelector.GetNewKey(TableName, GARRERIAMain);
                        }
                        isIdentity = true;
                    }
                    else if (fi.FieldName == StringTable.Get(5253))
                    {
                        dr[fi.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                    }
                    else if (fi.FieldName == StringTable.Get(18687))
                    {
                        string strUserUpdateComputerName = string.Concat(GARRERIAMain.UserInfo.UserID, StringTable.Get(42447), GARRERIAMain.UserInfo.ClientIP, StringTable.Get(42447), GARRERIAMain.UserInfo.ClientMachineName);
                        dr[fi.FieldName] = (strUserUpdateComputerName.Length > 99 ? strUserUpdateComputerName.Substring(0, 99) : strUserUpdateComputerName);
                    }
                    else if (fi.FieldName == StringTable.Get(5406))
                    {
                        dr[fi.FieldName] = GARRERIAMain.UserInfo.UserID;
                    }
                    else if (fi.FieldName == StringTable.Get(42635))
                    {
                        dr[fi.FieldName] = DateTime.Now;
                    }
                    else if (fi.FieldName == StringTable.Get(6768))
                    {
                        // Fields with no rule of their own fall through to the non-null defaults
                        // further below.
                        dr[fi.FieldName] = 1;
                    }
                    else if (fi.FieldName == StringTable.Get(13513))
                    {
                        // Places the new row after the current last one; if GetLastOrder returns
                        // 7, the row gets 8.
                        dr[fi.FieldName] = GetLastOrder() + 1;
                    }
                    else if (fi.FieldName == StringTable.Get(16206))
                    {
                        dr[fi.FieldName] = 1;
                    }
                    else
                    {
                        // Non-nullable fields with no specific rule get an empty string, today's
                        // date, Guid.Empty or 0, so the new row meets the column's not-null
                        // requirement.
                        if (!fi.AllowDbNull)
                        {
                            if (fi.FieldType == DbType.String)
                            {
                                dr[fi.FieldName] = string.Empty;
                            }
                            else if (fi.FieldType == DbType.Date)
                            {
                                dr[fi.FieldName] = DateTime.Today.Date;
                            }
                            else if (fi.FieldType == DbType.Guid)
                            {
                                dr[fi.FieldName] = Guid.Empty;
                            }
                            else
                            {
                                dr[fi.FieldName] = 0;
                            }
                        }
                    }
                    // A value in DefaultHashTable overrides anything set above for that field,
                    // including the id and stamp fields.
                    if (DefaultHashTable[fi.FieldName] != null)
                    {
                        dr[fi.FieldName] = GetDefaultValue(fi.FieldName);
                    }
                }
            }
            // When no bound field was the id, a string id comes from TableManager.GenerateNewId.
            // An empty result leaves the id unset.
            if (!isIdentity)
            {
                if (IdFieldType == DbType.String)
                {
                    string strNewCode = GARRERIAMain.TableManager.GenerateNewId(TableName);
                    if (strNewCode != string.Empty)
                    {
                        dr[IdField] = strNewCode;
                    }
                }
            }
            // The row is added in the Added state, so the next UpdateData inserts it.
            DataTable.Rows.Add(dr);
            return dr;
        }
    }
}
