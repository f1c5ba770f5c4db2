/*
 * Loads, exposes and checks statement records for a list screen. It builds the load query from the
 * user's role and fills the shared DataSet with detail and lookup tables. The constructor stores
 * the type filter and, unless an empty object is asked for, runs LoadData. LoadData appends
 * role-specific SQL fragments, loads the main table, then calls LoadOtherDm to add any detail or
 * lookup table the DataSet lacks. Typed properties read and write the first row of DataTable and
 * fall back to defaults when it is empty, while TOTAL_AMOUNT sums every non-deleted row.
 * CheckBusinessRules, UpdateDeleted and DeleteRow act on row states before changes are saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Remoting;

using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;
using System.Data.SqlClient;

using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.TR
{
    public partial class Job_Statement_List : ObjectBase
    {
        /// <summary>
        /// Holds the type passed to the constructor; LoadDataByID and LoadData compare it with
        /// StatementStatus.NEW.
        /// </summary>
        private string gfilter = "";
        /// <summary>
        /// Empty by default. When set before LoadData, partner and job secretary users get a
        /// service-line condition in place of the per-user or per-organization one. It is
        /// quote-doubled by EscapeSql before being concatenated.
        /// </summary>
        public string Service_line_id = "";
        /// <summary>
        /// gfilter must be assigned before LoadData reads it. LoadFields runs whether or not data
        /// was loaded, so field metadata exists even for an empty object; with isempty true no
        /// query runs.
        /// </summary>
        public Job_Statement_List(GARRERIAMain ftsmain, bool isempty, string type) : base(ftsmain, TableQuery.Job_Statement_List)
        {
            gfilter = type;
            if (!isempty) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // Rebuilds the list on each call, so calling it again does not duplicate entries.
            // STATEMENT_NO, which the property and CheckBusinessRules use, is not in this list.
            FieldCollection = new List<FieldInfo>();
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.STATEMENT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.STATEMENT_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.PAYMENT_DATE, DbType.Date, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.CLIENT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.PHASE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.EXCHANGE_RATE, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.NOTES, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.ACCOUNT_NO_VND, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.ACCOUNT_NO_USD, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.PROJECT_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.TOTAL_AMOUNT, DbType.Decimal, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.IS_APPROVED, DbType.Int16, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.EMPLOYEE_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.ORGANIZATION_ID, DbType.String, true));
            FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, ColumnName.CREATED_DATE, DbType.DateTime, true));
        }
        public override void LoadOtherDm()
        {
            // Each table is loaded only when the DataSet lacks it, so running this after every
            // LoadData keeps tables already present; RefreshDm is the path that forces a reload.
            if (DataSet.Tables.IndexOf(TableQuery.Job_Statement_Detail) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Job_Statement_Detail, TableQuery.Job_Statement_Detail, TableName);
            }


            string extrasql = " status= ";

            if (DataSet.Tables.IndexOf(TableQuery.Fund_Type) < 0)
            {
                DataTable dtftype = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Fund_Type, TableQuery.Phase, extrasql);
            }

            if (DataSet.Tables.IndexOf(TableQuery.Client) < 0)
            {
                DataTable dtctype = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Client, TableQuery.Client_type_filter, TableName);
            }

            if (DataSet.Tables.IndexOf(TableQuery.Master_Project) < 0)
            {
                // Uses the same Master_Project filter and constraint as RefreshDm, so both paths
                // produce the same project list.
                DataTable dtang = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Master_Project, TableQuery.Master_Project_Filter, Job_Statement_List_Project.GetConstraints());

            }
        }

        /// <summary>
        /// Reloads the detail table and every lookup without checking whether it already exists. It
        /// also loads the User table, which LoadOtherDm does not, and filters fund types and
        /// clients through their GetConstraints values.
        /// </summary>
        public override void RefreshDm()
        {
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Job_Statement_Detail, TableQuery.Job_Statement_Detail, TableName);
            DataTable ftdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Fund_Type, TableQuery.Fund_Type_Filter, Job_Statement_List_Fund_Type.GetConstraints());
            DataTable ctdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Client, TableQuery.Client_type_filter, Job_Statement_List_Client.GetConstraints());
            DataTable userdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.User, TableQuery.User_Filter, Job_Statement_List_User.GetConstraints());
            DataTable angdt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Master_Project, TableQuery.Master_Project_Filter, Job_Statement_List_Project.GetConstraints());
        }

        public override void LoadDataByID(object idvalue)
        {

            string sqlCmd = "";
            if (gfilter.Equals(StatementStatus.NEW))
            {
                // The SQL text holds only a parameter placeholder built by BuildParameterName; the
                // id itself is bound below rather than written into the query.
                sqlCmd = String.Format(SQL.LOAD_DATA_BY_ID, TableQuery.Job_Statement_List, ColumnName.STATEMENT_ID, GARRERIAMain.DbMain.BuildParameterName(ColumnName.STATEMENT_ID));
            }
            else
            {
                sqlCmd = String.Format(SQL.LOAD_DATA_BY_ID, TableQuery.Job_Statement_List, ColumnName.STATEMENT_ID, GARRERIAMain.DbMain.BuildParameterName(ColumnName.STATEMENT_ID));
            }

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);

            // The id is bound as a string parameter, so a non-string key is passed to the provider
            // as it is and converted there.
            GARRERIAMain.DbMain.AddInParameter(dbCommand, ColumnName.STATEMENT_ID, DbType.String, idvalue);

            LoadDataByCommand(dbCommand);
        }
        /// <summary>
        /// Runs the formatted LOAD_STATEMENT_LIST_BY_ID text with no parameter bound.
        /// LoadDataByFrkey relies on it and ignores its own key.
        /// </summary>
        public override void LoadEmptyData()
        {
            string sqlCmd = "";
            sqlCmd = String.Format(SQL.TR.LOAD_STATEMENT_LIST_BY_ID, TableName);
            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            LoadDataByCommand(dbCommand);
        }
        /// <summary>
        /// Builds the query in three parts: a base select, one condition chosen by
        /// GARRERIAMain.UserType, then LOAD_STATEMENT_BY_LIST, which is appended for every role. A
        /// user type matching no branch gets only the base and the trailing fragment. Example: a
        /// manager with EmployeeId E01 gets base + MANAGER fragment + "E01" +
        /// STATEMENT_BY_ORGANIZATIONS + LOAD_STATEMENT_BY_LIST.
        /// </summary>
        public override void LoadData()
        {
            string sqlCmd = "";
            if (gfilter.Equals(StatementStatus.NEW))
            {
                sqlCmd = String.Format(SQL.TR.LOAD_STATEMENT_BY_LIST_BY_ALL, TableName);
            }
            else
            {
                sqlCmd = String.Format(SQL.TR.LOAD_STATEMENT_BY_LIST_BY_ALL, TableName);
            }
            if (GARRERIAMain.UserType.Equals(UserType.PARTNER))
            {
                // For partners, a non-empty service line takes the place of the per-employee
                // condition.
                if (Service_line_id.Length > 0)
                {
                    sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_LIKE_SERVICE_ID, EscapeSql(Service_line_id), CommonUtils.STATEMENT_BY_ORGANIZATIONS);
                }
                else
                {
                    // EmployeeId is concatenated as it is, without passing through EscapeSql.
                    sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_USER, GARRERIAMain.UserInfo.EmployeeId, CommonUtils.STATEMENT_BY_ORGANIZATIONS); 
                }
            }
            else if (GARRERIAMain.UserType.Equals(UserType.MANAGER))
            {
                sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_MANAGER, GARRERIAMain.UserInfo.EmployeeId, CommonUtils.STATEMENT_BY_ORGANIZATIONS);
            }
            else if (GARRERIAMain.UserType.Equals(UserType.PROJECTMANAGER))
            {
                sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_PM, GARRERIAMain.UserInfo.EmployeeId, CommonUtils.STATEMENT_BY_ORGANIZATIONS);
            }
            else if (GARRERIAMain.UserType.Equals(UserType.JOBSECRETARY))
            {
                if (Service_line_id.Length > 0)
                {
                    // Two user IDs are matched exactly with case-sensitive Equals. Each gets the
                    // organization and service-line fragments plus its own closing fragment. Any
                    // other secretary falls through to the PHONG and SECRETARY fragments followed
                    // by the common organizations fragment.
                    if (GARRERIAMain.UserInfo.UserID.Equals("SECRETARY_A"))
                    {
                        // string.Concat joins the array elements in the order listed, so the order
                        // of these elements is the order of the SQL text.
                        string[] value = { sqlCmd,
                                             SQL.Job_Statement_List.STATEMENT_BY_ORGANIZATIONS,
                                             GARRERIAMain.UserInfo.OrganizationID,
                                             SQL.Job_Statement_List.STATEMENT_BY_SERVICE_LINE,
                                             EscapeSql(Service_line_id),
                                             SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_SECRETARY_DO
                                           };
                        sqlCmd = string.Concat(value);
                    }
                    else if (GARRERIAMain.UserInfo.UserID.Equals("SECRETARY_B"))
                    {
                        string[] value = { sqlCmd,
                                             SQL.Job_Statement_List.STATEMENT_BY_ORGANIZATIONS,
                                             GARRERIAMain.UserInfo.OrganizationID,
                                             SQL.Job_Statement_List.STATEMENT_BY_SERVICE_LINE,
                                             EscapeSql(Service_line_id),
                                             SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_SECRETARY_TO
                                           };
                        sqlCmd = string.Concat(value);
                    }
                    else
                    {
                        string[] value = { sqlCmd,
                                             SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_PHONG,
                                             GARRERIAMain.UserInfo.OrganizationID,
                                             SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_SECRETARY,
                                             EscapeSql(Service_line_id),
                                             CommonUtils.STATEMENT_BY_ORGANIZATIONS
                                           };
                        sqlCmd = string.Concat(value);
                    }
                }
                    else
                {
                    // Without a service line, secretaries are filtered only by their organization
                    // ID.
                    sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST_BY_PHONG, GARRERIAMain.UserInfo.OrganizationID, CommonUtils.STATEMENT_BY_ORGANIZATIONS); 
                }
            }
            else if (GARRERIAMain.UserType.Equals(UserType.SYSADM))
            {
                // System administrators get one fixed fragment that carries no user or
                // organization value.
                sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_SYSADM);
            }
            sqlCmd = String.Concat(sqlCmd, SQL.Job_Statement_List.LOAD_STATEMENT_BY_LIST);

            DbCommand dbCommand = GARRERIAMain.DbMain.GetSqlStringCommand(sqlCmd);
            LoadDataByCommand(dbCommand);
            // Runs after the main table is loaded, so any missing detail and lookup tables are
            // added to the same DataSet.
            LoadOtherDm();
        }

        public override void LoadDataByFrkey(object fr_key)
        {
            LoadEmptyData();
        }
        /// <summary>
        /// Reloads only the Fund_Type table, with a filter chosen by user group and client.
        /// clientid must not be null, since Equals is called on it. Example for PRO_USER with
        /// clientid C'1: "  (status = 1)  and (client_id = 'C''1') ".
        /// </summary>
        public void RefreshDmProject(string clientid)
        {
            string extrasql;
            extrasql = "  (status = 1) ";
            if (GARRERIAMain.UserInfo.UserGroupID.Equals("PRO_USER"))
            {
                if (clientid.Equals(string.Empty))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Fund_Type, TableQuery.Fund_Type_Filter, extrasql);
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Fund_Type, TableQuery.Fund_Type_Filter, extrasql + " and (client_id = '" + EscapeSql(clientid) + "') ");
                }

            }
            else
            {
                // Users outside PRO_USER are filtered through GARRERIATypeStatus, with their
                // organization ID placed in quotes.
                string pjauthor = string.Format("GARRERIATypeStatus('{0}') ", GARRERIAMain.UserInfo.OrganizationID, 69);
                if (clientid.Equals(string.Empty))
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Fund_Type, TableQuery.Fund_Type_Filter, pjauthor);
                }
                else
                {
                    GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, TableQuery.Fund_Type, TableQuery.Fund_Type_Filter, pjauthor + " and (client_id = '" + EscapeSql(clientid) + "') ");
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public override void CheckBusinessRules()
        {


            // Checks rows in order and stops at the first failing row by throwing. Unchanged rows
            // match no case and are skipped.
            foreach (DataRow dr in DataTable.Rows)
            {

                switch (dr.RowState)
                {
                    case DataRowState.Deleted:
                        // Reading the columns of a deleted DataRow throws, so deleted rows are
                        // skipped.
                        break;
                    case DataRowState.Modified:
                    case DataRowState.Added:
                        // DBNull.ToString() gives an empty string, so a null STATEMENT_NO fails
                        // this check just as an empty one does.
                        if (dr[ColumnName.STATEMENT_NO].ToString().Equals(string.Empty))
                            throw new GARRERIAException(CommonMessage.ERR_RULE_INTERFACE_CONNECTION);

                        if (dr[ColumnName.PROJECT_ID].ToString().Equals(string.Empty))
                            throw new GARRERIAException(CommonMessage.ERR_RULE_TR_NOTE);

                        break;
                }

            }
        }

        public string STATEMENT_NO
        {
            // Like the properties below, it works only on row 0. It returns string.Empty when
            // there are no rows or the value is DBNull. The setter does nothing on an empty table
            // and stores null as an empty string.
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.STATEMENT_NO] != DBNull.Value ? DataTable.Rows[0][ColumnName.STATEMENT_NO].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.STATEMENT_NO] = value ?? string.Empty; }
        }

        public string ACCOUNT_NO_USD
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.ACCOUNT_NO_USD] != DBNull.Value ? DataTable.Rows[0][ColumnName.ACCOUNT_NO_USD].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.ACCOUNT_NO_USD] = value ?? string.Empty; }
        }
        public string ACCOUNT_NO_VND
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.ACCOUNT_NO_VND] != DBNull.Value ? DataTable.Rows[0][ColumnName.ACCOUNT_NO_VND].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.ACCOUNT_NO_VND] = value ?? string.Empty; }
        }
        public DateTime PAYMENT_DATE
        {
            // A missing date reads as DateTime.Today, so a caller cannot tell a stored today's
            // date from a missing one.
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.PAYMENT_DATE] != DBNull.Value ? Convert.ToDateTime(DataTable.Rows[0][ColumnName.PAYMENT_DATE]) : DateTime.Today : DateTime.Today; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.PAYMENT_DATE] = value; }
        }

        public DateTime STATEMENT_DATE
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.STATEMENT_DATE] != DBNull.Value ? Convert.ToDateTime(DataTable.Rows[0][ColumnName.STATEMENT_DATE]) : DateTime.Today : DateTime.Today; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.STATEMENT_DATE] = value; }
        }
        public string PROJECT_ID
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.PROJECT_ID] != DBNull.Value ? DataTable.Rows[0][ColumnName.PROJECT_ID].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.PROJECT_ID] = value ?? string.Empty; }
        }
        public string PHASE_ID
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.PHASE_ID] != DBNull.Value ? DataTable.Rows[0][ColumnName.PHASE_ID].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.PHASE_ID] = value ?? string.Empty; }
        }
        public string CLIENT_ID
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.CLIENT_ID] != DBNull.Value ? DataTable.Rows[0][ColumnName.CLIENT_ID].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.CLIENT_ID] = value ?? string.Empty; }
        }
        public string NOTES
        {
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.NOTES] != DBNull.Value ? DataTable.Rows[0][ColumnName.NOTES].ToString() : string.Empty : string.Empty; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.NOTES] = value ?? string.Empty; }
        }

        public decimal EXCHANGE_RATE
        {
            // Reads as 0 when there is no row or the value is DBNull.
            get { return DataTable.Rows.Count > 0 ? DataTable.Rows[0][ColumnName.EXCHANGE_RATE] != DBNull.Value ? Convert.ToDecimal(DataTable.Rows[0][ColumnName.EXCHANGE_RATE]) : 0 : 0; }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.EXCHANGE_RATE] = value; }
        }
        public decimal TOTAL_AMOUNT
        {
            // Unlike the other getters, this one sums every non-deleted row, while the setter
            // writes only row 0. Example: rows holding 100, DBNull and a deleted 50 give 100.
            get
            {
                decimal dbv = 0;
                if (DataTable.Rows.Count > 0)
                {
                    dbv = new decimal();


                    foreach (DataRow dataRow in DataTable.Rows)
                    {
                        if ((dataRow.RowState != DataRowState.Deleted))
                        {
                            // The RowState check must come first, because reading a deleted row's
                            // column throws.
                            if (dataRow[ColumnName.TOTAL_AMOUNT] != DBNull.Value) dbv = (dbv + Convert.ToDecimal(dataRow[ColumnName.TOTAL_AMOUNT]));
                        }
                    }
                    return dbv;
                }
                else return 0;
            }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.TOTAL_AMOUNT] = value; }
        }

        public short IS_APPROVED
        {
            get
            { 
            if (DataTable.Rows.Count > 0)
                {
                    if (DataTable.Rows[0][ColumnName.IS_APPROVED] != DBNull.Value) 
                        return Convert.ToInt16(DataTable.Rows[0][ColumnName.IS_APPROVED]);
                }
                // Reached when the table is empty or row 0 holds DBNull.
                return StatementApproved.NO;
            }
            set { if (DataTable.Rows.Count > 0) DataTable.Rows[0][ColumnName.IS_APPROVED] = value; }
        }
        /// <summary>
        /// Runs CHECK_STATEMENT_DELETED for each deleted row. The arguments are the original
        /// statement ID twice and the user's organization ID. Any result row whose RESULT is 0
        /// throws, which stops the whole pass.
        /// </summary>
        public void UpdateDeleted()
        {
            foreach (DataRow dataRow in DataTable.Rows)
            {
                switch (dataRow.RowState)
                {
                    case DataRowState.Deleted:
                        {//Chi xét detete row

                            // The Original version is needed because the current values of a
                            // deleted row can no longer be read. The using block disposes the
                            // reader even when the exception below is thrown.
                            using (IDataReader reader = GARRERIAMain.DbMain.ExecuteReader(SQL.TR.CHECK_STATEMENT_DELETED, dataRow[ColumnName.STATEMENT_ID, DataRowVersion.Original], dataRow[ColumnName.STATEMENT_ID, DataRowVersion.Original], GARRERIAMain.UserInfo.OrganizationID))
                            {
                                while (reader.Read())
                                {
                                    // int.Parse throws if RESULT is not integer text.
                                    if ((int.Parse(reader[ColumnName.RESULT].ToString()) == 0))
                                    {
                                        throw new GARRERIAException(CommonMessage.ERR_DELETE_ROWS);
                                    }
                                }
                            }
                            
                            break;
                        }
                }
            }
        }
        public void DeleteRow(object rowKeyValue)
        {
            List<DataRow> deletedRows = new List<DataRow>();
            // Matching rows are gathered first and deleted afterwards. Delete on an Added row
            // removes it from Rows, which would break this enumeration.
            foreach (DataRow dataRow in DataTable.Rows)
            {
                switch (dataRow.RowState)
                {
                    case DataRowState.Deleted:
                        {//Chi xét detete row
                            break;
                        }
                    default:
                        {

                            // object.Equals requires the same runtime type, so a string key
                            // matches only a string column value. A null rowKeyValue throws here.
                            // Every matching row is deleted, and no match leaves the table
                            // unchanged.
                            if (rowKeyValue.Equals(dataRow[ColumnName.STATEMENT_ID]))
                            {
                                deletedRows.Add(dataRow);

                            }
                            break;
                        }

                }
            }


            foreach (DataRow deleted in deletedRows)
            {
                // Added rows are removed outright. Other rows are marked Deleted and stay in Rows
                // until changes are accepted.
                deleted.Delete();
            }
        }
    }
}
