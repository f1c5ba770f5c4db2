/*
 * Saves and initializes rows of a monthly salary table held in an in-memory DataTable. UpdateData
 * stamps creation data on added rows and then writes changes one of two ways. In ADO working mode
 * it passes the IDs of added and deleted rows to a SQL command and bulk-copies added and modified
 * rows into TableName; otherwise it hands generated insert, update and delete commands to a
 * transactional dataset update. AddNew fills a new row's bound fields with generated IDs, audit
 * stamps and type-based defaults, then sets the month and salary columns from instance state. Rows
 * from AddNew arrive at UpdateData in the Added state.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Tools;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_12_Month : ObjectBase
    {
        public override void UpdateData()
        {
            // A locked object returns before anything is written, so pending changes stay
            // unaccepted in the DataTable.
            if (Is_lock)
                return;
            // EndEdit and the rule check run before the RowState scans below, which decide what is
            // sent.
            EndEdit();
            CheckBusinessRules();
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                {
                    // For added rows this replaces the creation date set in AddNew with the save
                    // time.
                    dr[GARRERIA.TextField.COL_CREATED_DATE] = DateTime.Now;
                    string[] arrTmp = { GARRERIAMain.UserInfo.UserID, GARRERIA.TextField.SYSTEM_INTEGRATED, GARRERIAMain.UserInfo.ClientIP, GARRERIA.TextField.SYSTEM_INTEGRATED, GARRERIAMain.UserInfo.ClientMachineName };
                    string strrTmp = CryptEngine.Base64Encode(arrTmp);
                    // The encoded user, IP and machine stamp is cut to COL_CREATED_BY_LENGTH so it
                    // fits the column; for example, a 120-character encoding with a limit of 100
                    // keeps its first 100 characters.
                    dr[GARRERIA.TextField.COL_CREATED_BY] = strrTmp.Length > GARRERIA.TextField.COL_CREATED_BY_LENGTH ? strrTmp.Substring(0, GARRERIA.TextField.COL_CREATED_BY_LENGTH) : strrTmp;
                    dr.EndEdit();
                }

            }

            if (GARRERIAMain.DbMain.WorkingMode == GARRERIA.Base.Classes.WorkingMode.ADO)
            {
                // dtbSchema is loaded for TableName and keyed on COL_ID. Its columns decide which
                // fields are copied into the bulk copy.
                string strCmd = GARRERIA.TextField.SQL_SELECT_SCHEMA_TABLE_PRIMARY_KEY;
                DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
                DataTable dtbSchema = GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
                dtbSchema.PrimaryKey = new DataColumn[] { dtbSchema.Columns[GARRERIA.TextField.COL_ID] };
                string strnew_id = string.Empty;
                foreach (DataRow rowDR in DataTable.Rows)
                {
                    if (rowDR.RowState == DataRowState.Added)
                    {
                        // Each ID is wrapped as SYMBOLEXCLAMATION, ID, SYMBOLQUOTE and appended,
                        // building one list that covers both added and deleted rows.
                        strnew_id = strnew_id + GARRERIA.TextField.SYMBOLEXCLAMATION + rowDR[GARRERIA.TextField.COL_ID, DataRowVersion.Current].ToString() + GARRERIA.TextField.SYMBOLQUOTE;

                    }
                    else if (rowDR.RowState == DataRowState.Deleted)
                    {
                        // A deleted row's Current version cannot be read, so this reads the
                        // Original version; a deleted row without an Original version would throw
                        // here.
                        strnew_id = strnew_id + GARRERIA.TextField.SYMBOLEXCLAMATION + rowDR[GARRERIA.TextField.COL_ID, DataRowVersion.Original].ToString() + GARRERIA.TextField.SYMBOLQUOTE;

                    }
                }
                // The command is skipped when no row was added or deleted.
                if (strnew_id != string.Empty)
                {
                    // Substring(1) drops the first character, the separator in front of the first
                    // entry. For IDs A and B the list begins at A.
                    strCmd = string.Format(GARRERIA.TextField.SQL_INSERT_NEW_ID, strnew_id.Substring(1, strnew_id.Length - 1), GARRERIA.TextField.COL_ID);
                    cmd = GARRERIAMain.DbMain.GetSqlStringCommand(strCmd);
                    int rows = GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                }
                // Only added and modified rows go to the bulk copy. Deleted rows appear only in
                // the ID list above.
                foreach (DataRow rowDR in DataTable.Rows)
                {
                    if (rowDR.RowState == DataRowState.Added || rowDR.RowState == DataRowState.Modified)
                    {
                        DataRow newRow = dtbSchema.NewRow();
                        foreach (DataColumn dc in dtbSchema.Columns)
                        {
                            // Copying by the schema's column names requires every schema column to
                            // exist in DataTable, or the indexer throws.
                            newRow[dc.ColumnName] = rowDR[dc.ColumnName]; ;
                        }
                        dtbSchema.Rows.Add(newRow);

                    }
                }
                // SqlBulkCopy opens its own connection from the connection string instead of
                // sharing one with the command above.
                using (SqlBulkCopy sbc = new SqlBulkCopy(GARRERIAMain.DbMain.CreateConnection().ConnectionString))
                {
                    sbc.DestinationTableName = TableName;
                    try
                    {
                        sbc.WriteToServer(dtbSchema);
                        // The whole DataSet is accepted only after WriteToServer returns, so a
                        // failed copy leaves row states intact.
                        DataSet.AcceptChanges();
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            else
            {
                // The insert and update commands leave out ExcludedFieldList. Update and delete
                // match rows on IdField, and UpdateBehavior.Transactional applies the changes in a
                // single transaction.
                int rows = GARRERIAMain.DbMain.UpdateDataSet(DataSet,
                                            TableName,
                                            GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                                            GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                                            GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField),
                                            Microsoft.Practices.EnterpriseLibrary.Data.UpdateBehavior.Transactional,
                                            ca6b1f65d2e2b95bd045a7a51f20e7074);
                // Only this table's changes are accepted here, while the ADO path accepts the
                // entire DataSet.
                DataSet.Tables[TableName].AcceptChanges();
            }

        }
        public override DataRow AddNew()
        {
            DataRow dr = DataTable.NewRow();
            bool hasIdField = false;
            // Fields that are not bound are skipped and keep their column defaults.
            foreach (FieldInfo e in FieldCollection)
            {
                if (e.IsBound)
                {
                    switch (e.FieldName)
                    {
                        case GARRERIA.TextField.COL_ID:
                            {
                                // A GUID key gets a fresh Guid. Any other key type takes
                                // GARRERIATool.GetLastID for TableName.
                                if (e.FieldType == FieldType.GUID)
                                {
                                    dr[e.FieldName] = Guid.NewGuid();
                                }
                                else
                                {
                                    dr[e.FieldName] = GARRERIATool.GetLastID(TableName, (GARRERIAMainBase)GARRERIAMain);
                                }
                                // Setting hasIdField stops the string-ID fallback after the loop.
                                hasIdField = true;
                                break;
                            }
                        case GARRERIA.TextField.COL_ORG_ID:
                            {
                                dr[e.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                                break;
                            }
                        case GARRERIA.TextField.COL_CREATED_BY:
                            {
                                string[] arrTmp = { GARRERIAMain.UserInfo.UserID, GARRERIA.TextField.SYSTEM_INTEGRATED, GARRERIAMain.UserInfo.ClientIP, GARRERIA.TextField.SYSTEM_INTEGRATED, GARRERIAMain.UserInfo.ClientMachineName };
                                string strrTmp = CryptEngine.Base64Encode(arrTmp);
                                dr[e.FieldName] = strrTmp.Length > GARRERIA.TextField.COL_CREATED_BY_LENGTH ? strrTmp.Substring(0, GARRERIA.TextField.COL_CREATED_BY_LENGTH) : strrTmp;
                                break;
                            }
                        case GARRERIA.TextField.COL_MODIFIED_BY:
                            {
                                dr[e.FieldName] = GARRERIAMain.UserInfo.UserID;
                                break;
                            }
                        case GARRERIA.TextField.COL_CREATED_DATE:
                        case GARRERIA.TextField.COL_MODIFIED_DATE:
                            {
                                dr[e.FieldName] = DateTime.Now;
                                break;
                            }
                        case GARRERIA.TextField.COL_IS_ACTIVE:
                            {
                                dr[e.FieldName] = GARRERIA.TextField.MSSQL_ENABLE;
                                break;
                            }
                        case GARRERIA.TextField.COL_ORDER:
                            {
                                // The order continues after the current last one; a last order of
                                // 7 gives 8.
                                dr[e.FieldName] = (GetLastOrder()) + 1;
                                break;
                            }
                        case GARRERIA.TextField.COL_LANGUAGE:
                            {
                                dr[e.FieldName] = GARRERIA.TextField.LANGUAGE_TYPE;
                                break;
                            }
                        default:
                            {
                                // Fields that allow null stay DBNull. The others get a placeholder
                                // based on their type.
                                if (!e.AllowDbNull)
                                {
                                    if (e.FieldType == FieldType.String)
                                    {
                                        dr[e.FieldName] = string.Empty;
                                    }
                                    else if (e.FieldType == FieldType.DateTime)
                                    {
                                        dr[e.FieldName] = DateTime.Today.Date;
                                    }
                                    else if (e.FieldType == FieldType.GUID)
                                    {
                                        dr[e.FieldName] = Guid.Empty;
                                    }
                                    else
                                    {
                                        // Any other type, such as a decimal, receives Int32 zero.
                                        dr[e.FieldName] = default(Int32);
                                    }
                                }

                                break;
                            }
                    }
                    // A DefaultHashTable entry overrides whatever value the switch assigned.
                    if (DefaultHashTable[e.FieldName] != null)
                    {
                        //giá trị mặc định
                        dr[e.FieldName] = GetDefaultValue(e.FieldName);
                    }
                }
            }
            // This fallback applies only when no bound COL_ID field exists and IdFieldType is
            // String. An empty generated ID leaves IdField unset.
            if (!hasIdField)
            {
                //giá trị mặc định là GUID hay STRING
                if (IdFieldType == FieldType.String)
                {
                    string id = GARRERIAMain.TableManager.GenerateNewId(TableName);
                    if (id != string.Empty)
                    {
                        dr[IdField] = id;
                    }
                }
            }
            // These columns are set after the loop, so they replace any defaults given to the same
            // fields.
            dr[GARRERIA.TextField.COL_MONTH_START] = Day_Start;
            dr[GARRERIA.TextField.COL_MONTH_END] = Day_End;
            dr[GARRERIA.TextField.COL_PR_SALARY_ID] = c70d6f5559b639748edaab1992ccf65d2;
            // Adding the row puts it in the Added state, which UpdateData uses to stamp and insert
            // it.
            DataTable.Rows.Add(dr);
            return dr;
        }
    }
}
