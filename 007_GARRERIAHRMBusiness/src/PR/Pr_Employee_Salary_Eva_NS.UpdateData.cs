/*
 * Saves and creates rows of the Pr_Employee_Salary_Eva_NS table held in the object's DataTable.
 * UpdateData stamps Lmd and Ls on modified rows. In online mode it then deletes every modified and
 * deleted row by Id and bulk-inserts the modified and added rows inside one SQL transaction; in
 * any other mode it passes the DataSet to generated insert, update and delete commands. AddNew
 * builds a row with keys, audit stamps and type-based defaults, and UpdateData later writes it as
 * an Added row. Both methods read the current user from GARRERIAMain.UserInfo.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

using GARRERIA.Base;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary> 
    ///     Default Object for Pr_Employee_Salary_Eva_NS, table Pr_Employee_Salary_Eva_NS 
    /// </summary>
    public partial class Pr_Employee_Salary_Eva_NS:ObjectBase
    {
        public override void UpdateData()
        {
            // A locked object returns without validating, stamping or saving, so any pending row
            // changes stay in the DataTable.
            if (Is_lock)
                return;
            EndEdit();
            CheckBusinessRules();
            String _Employee_Status_Default = GARRERIA.HRMBusiness.HR.Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            //Set Modifier field before update data
            foreach (DataRow _row in DataTable.Rows)
            {
                // Only Modified rows get a new stamp. Added rows keep the Lmd and Ls set by
                // AddNew, and Deleted rows cannot be written to.
                if (_row.RowState == DataRowState.Modified)
                {
                    _row["Lmd"] = DateTime.Now;
                    String[] _values = new string[5];
                    _values[0] = GARRERIAMain.UserInfo.UserID;
                    _values[1] = "vn";
                    _values[2] = GARRERIAMain.UserInfo.ClientIP;
                    _values[3] = "vn";
                    _values[4] = GARRERIAMain.UserInfo.ClientMachineName;
                    String _secretStr = GARRERIA.Tools.SecretCode.AddLetterString(_values);
                    // Results longer than 20 characters keep the 15 characters starting at index
                    // 5, so a 30-character result keeps indexes 5 to 19. Shorter results are
                    // stored whole.
                    _row["Ls"] = _secretStr.Length > 20 ? _secretStr.Substring(5, 15) : _secretStr;
                    _row.EndEdit();
                }
            }
            if (GARRERIAMain.DbMain.WorkingMode == GARRERIA.Base.Domain.WorkingModeEnum.ONLINE)
            {
                // Get table schema
                String _sql = "Select * from Pr_Employee_Salary_Eva_NS Where 1 = 0"; 
                // The 1 = 0 filter returns no rows, which gives an empty table with the database's
                // column layout to hold the rows for the bulk copy.
                DbCommand _cmd = GARRERIAMain.DbMain.GetSqlStringCommand(_sql);
                DataTable _empTable = GARRERIAMain.DbMain.LoadDataTable(_cmd, TableName); // table to update duplicate
                // Keying on Id makes Rows.Add reject a second row with the same Id before anything
                // reaches the server.
                _empTable.PrimaryKey = new DataColumn[1] { _empTable.Columns["Id"] };
                String _str = string.Empty;
                foreach (DataRow _row in DataTable.Rows)
                {
                    // Ids are read from the Original version because a Deleted row has no current
                    // values, and an edited Id must still match the stored key.
                    if(_row.RowState == DataRowState.Modified)
                    {
                        // Add to check employee exists or not
                        _str = String.Concat(_str, ",'", _row["Id",DataRowVersion.Original].ToString(), "'");
                    }
                    else if (_row.RowState == DataRowState.Deleted)
                    {
                        // Add to check employee exists or not
                        _str = String.Concat(_str, ",'", _row["Id", DataRowVersion.Original].ToString(), "'");
                    }
                }
                if (_str != string.Empty)
                {
                    // The list starts with a comma, which Substring drops. Ids A and B build
                    // ",'A','B'", which yields In ('A','B').
                    _sql = string.Format("Delete from Pr_Employee_Salary_Eva_NS Where Id in ({0})", _str.Substring(1,_str.Length-1));
                }
                // Add bulk copy insert here
                foreach (DataRow _row in DataTable.Rows)
                {
                    // Modified rows are deleted below, in the same transaction as the bulk
                    // copy, and are re-inserted from here. Deleted rows are not re-inserted, and
                    // Unchanged rows are never touched. The delete must run before the bulk copy
                    // or the re-inserted keys would collide.
                    if (_row.RowState == DataRowState.Modified || _row.RowState == DataRowState.Added)
                    {
                        DataRow _newRow = _empTable.NewRow();
                        foreach(DataColumn col in _empTable.Columns)
                        {
                            // Columns are copied by name from the database table's layout, so
                            // every database column must also exist in DataTable or the indexer
                            // throws.
                            _newRow[col.ColumnName] = _row[col.ColumnName];
                        }
                        _empTable.Rows.Add(_newRow);
                    }
                }
                // SqlBulkCopy needs a SqlConnection, so only the connection string is taken from
                // the data layer and a separate connection is opened.
                String _conn = GARRERIAMain.DbMain.CreateConnection().ConnectionString;
                using (var _sqlConn = new System.Data.SqlClient.SqlConnection(_conn))
                {
                    _sqlConn.Open();
                    using (var _tran = _sqlConn.BeginTransaction())
                    using (var _bulkCopy = new System.Data.SqlClient.SqlBulkCopy(_sqlConn, System.Data.SqlClient.SqlBulkCopyOptions.Default, _tran))
                    {
                        _bulkCopy.DestinationTableName = this.TableName;
                        try
                        {
                            // The delete runs on the same transaction, so if the bulk copy fails,
                            // disposing the transaction without Commit undoes the delete as well.
                            if (_str != string.Empty)
                            {
                                using (var _delCmd = new System.Data.SqlClient.SqlCommand(_sql, _sqlConn, _tran))
                                {
                                    _delCmd.ExecuteNonQuery();
                                }
                            }
                            _bulkCopy.WriteToServer(_empTable);
                            // Changes are accepted only after Commit, so on failure the rows keep
                            // their states and the same save can be attempted again.
                            _tran.Commit();
                            // update Original Table for upadte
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
                //Update database
                int _ret = GARRERIAMain.DbMain.UpdateDataSet(DataSet, TableName, GARRERIAMain.DbMain.CreateInsertCommand(TableName, DataTable, ExcludedFieldList),
                    GARRERIAMain.DbMain.CreateUpdateCommand(TableName, DataTable, IdField, ExcludedFieldList),
                    GARRERIAMain.DbMain.CreateDeleteCommand(TableName, DataTable, IdField), UpdateBehavior.Standard, ca6b1f65d2e2b95bd045a7a51f20e7074);
                // Clearing the row states after UpdateDataSet keeps the next UpdateData call from
                // writing the same rows again.
                DataSet.Tables[TableName].AcceptChanges();
            }
        }
        public override DataRow AddNew()
        {
            DataRow _row = DataTable.NewRow();
            // Set when the Id field is bound and filled here, which skips the table-manager
            // fallback further down.
            bool _lock = false;
            //Init default value
            foreach (FieldInfo _fieldInfo in FieldCollection)
            {
                if (_fieldInfo.IsBound)
                {
                    switch (_fieldInfo.FieldName)
                    {
                        case "Id":
                            // Guid keys are made locally; other key types take the next value from
                            // TableManager.NextValue for this table.
                            if (_fieldInfo.FieldType == DbType.Guid)
                                _row[_fieldInfo.FieldName] = Guid.NewGuid();
                            else
                                _row[_fieldInfo.FieldName] = GARRERIA.Business.BaseBusiness.TableManager.NextValue(TableName, GARRERIAMain);
                            _lock = true;
                            break;
                        case "OrganizationID":
                            _row[_fieldInfo.FieldName] = GARRERIAMain.UserInfo.OrganizationID;
                            break;
                        case "Ls":
                            String[] _values = new string[5];
                            _values[0] = GARRERIAMain.UserInfo.UserID;
                            _values[1] = "vn";
                            _values[2] = GARRERIAMain.UserInfo.ClientIP;
                            _values[3] = "vn";
                            _values[4] = GARRERIAMain.UserInfo.ClientMachineName;
                            String _secretStr = GARRERIA.Tools.SecretCode.AddLetterString(_values);
                            // Same rule as in UpdateData, so new and edited rows carry stamps cut
                            // the same way.
                            _row[_fieldInfo.FieldName] = _secretStr.Length > 20 ? _secretStr.Substring(5, 15) : _secretStr;
                            break;
                        case "CreatedUserID":
                            _row[_fieldInfo.FieldName] = GARRERIAMain.UserInfo.UserID;
                            break;
                        case "Lmd":
                            _row[_fieldInfo.FieldName] = DateTime.Now;
                            break;
                        case "Record_Status":
                            _row[_fieldInfo.FieldName] = ((Int32)GARRERIA.Base.Domain.Record_Status.NEW);
                            break;
                        case "Last_Order":
                            // Places the row after the existing ones: if GetLastOrder returns 7,
                            // the new row gets 8.
                            _row[_fieldInfo.FieldName] = GetLastOrder() + 1;
                            break;
                        case "Timer_Rec":
                            _row[_fieldInfo.FieldName] = (Int32)0; 
                            break;
                        default:
                            // Non-nullable fields with no special case get a type-based value: an
                            // empty string, today's date, an empty Guid, or zero for any other
                            // type.
                            if (!_fieldInfo.AllowDbNull)
                            {
                                if (_fieldInfo.FieldType == DbType.String)
                                    _row[_fieldInfo.FieldName] = string.Empty;
                                else if (_fieldInfo.FieldType == DbType.DateTime)
                                    _row[_fieldInfo.FieldName] = DateTime.Today.Date;
                                else if (_fieldInfo.FieldType == DbType.Guid)
                                    _row[_fieldInfo.FieldName] = Guid.Empty;
                                else
                                    _row[_fieldInfo.FieldName] = (Int32)0;
                            }
                            break;
                    }
                    // A registered default is applied after the switch, so it overrides any value
                    // set above, including Id and the audit fields.
                    if (DefaultHashTable[_fieldInfo.FieldName] != null)
                    {
                        _row[_fieldInfo.FieldName] = GetDefaultValue(_fieldInfo.FieldName);
                    }
                }
            }
            if (!_lock)
            {
                // The fallback fills only Int32 keys, and only when GenerateNewId returns a
                // non-empty string; otherwise the key stays as NewRow left it.
                if (IdFieldType == DbType.Int32)
                {
                    String _recordID = GARRERIAMain.TableManager.GenerateNewId(TableName);
                    if (_recordID != string.Empty)
                        _row[IdField] = _recordID;
                }
            }
            // These four columns are set for every row whether bound or not, so the table must
            // contain them.
            _row["Day_Start"] = Day_Start;
            _row["Day_End"] = Day_End;
            _row["Eva_Start"] = (byte)0;
            _row["Eva_End"] = (byte)0;
            // Adding the row marks it Added, so the next UpdateData inserts it through the bulk
            // copy or the insert command.
            DataTable.Rows.Add(_row);
            return _row;
        }
    }
}
