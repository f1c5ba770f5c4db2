/*
 * Saves and creates rows of the salary evaluation table that this object holds in its DataTable.
 * UpdateData commits pending edits, stamps modified rows with audit data and then takes one of two
 * paths by working mode. On SQL Server it runs a statement built from the codes of added and
 * deleted rows, then bulk-copies added and modified rows into the destination table. In any other
 * mode it hands the DataSet to generated insert, update and delete commands. AddNew builds a row
 * from the field metadata and default values and appends it to the table, so a later UpdateData
 * sees it as Added.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using GARRERIA.HRMBusiness.HR;
namespace GARRERIA.HRMBusiness.PR
{
    public partial class Pr_Employee_Salary_Eva : ObjectBase
    {
        public override void UpdateData()
        {
            // A locked object returns at once, and its pending row changes stay in the DataTable
            // unsaved.
            if(Is_lock == true)
            {
                return;
            }
            // Ending edits first makes each row's RowState final before the rules check and the
            // loops below read it.
            EndEdit();
            CheckBusinessRules();
            string st_Default = Hr_Default_Values.GetEmployee_Status_Default(GARRERIAMain);
            foreach (DataRow datarow in DataTable.Rows)
            {
                if (datarow.RowState != DataRowState.Unchanged)
                {
                    if (datarow.RowState == DataRowState.Modified)
                    {
                        // Only modified rows are stamped here; added rows already got UserModify
                        // and UpdateData in AddNew.
                        datarow["UserModify"] = DateTime.Now;
                        string[] values = new string[] { this.GARRERIAMain.UserInfo.UserID, "New", this.GARRERIAMain.UserInfo.ClientIP, "New", this.GARRERIAMain.UserInfo.ClientMachineName };
                        string str = Utils.GARRERIAString.Append(values);
                        // The joined audit string is cut to 30 characters, so a 42-character
                        // result keeps only its first 30.
                        datarow["UpdateData"] = (str.Length > 30) ? str.Substring(0, 30) : str;
                        datarow.EndEdit();
                    }
                }

            }

            if (this.GARRERIAMain.DbMain.WorkingMode == WorkingMode.SqlServer)
            {
                string strSql = SqlStringEnums.Delete_BasedOnTrialSalaries;
                DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                // The table loaded here supplies the columns that the rows are copied into and the
                // table handed to the bulk copy.
                DataTable dtContract = this.GARRERIAMain.DbMain.LoadDataTable(cmd, TableName);
                // Making Code the primary key means adding two rows with the same code to this
                // table throws a ConstraintException.
                dtContract.PrimaryKey = new DataColumn[] { dtContract.Columns["Code"] };
                string lstCode = string.Empty;
                foreach (DataRow newrow in DataTable.Rows)
                {
                    if(newrow.RowState == DataRowState.Added)
                    {
                        // Added rows read their Current code, while deleted rows must read
                        // Original because a deleted row has no Current version. Quotes are
                        // doubled for the SQL literal, so O'K becomes 'O''K',.
                        lstCode = lstCode + "'" + newrow["Code", DataRowVersion.Current].ToString().Replace("'", "''") + "',";
                    }
                    else if(newrow.RowState == DataRowState.Deleted)
                    {
                        lstCode = lstCode + "'" + newrow["Code", DataRowVersion.Original].ToString().Replace("'", "''") + "',";
                    }

                }
                // When no rows were added or deleted, the code-list statement is skipped.
                if(lstCode != string.Empty)
                {
                    // The trailing comma is dropped and a parenthesis closes the list, so codes A
                    // and B give ...'A','B').
                    strSql = SqlStringEnums.Update_BasedOnCodes + lstCode.Substring(0, lstCode.Length - 1) + ")";
                    cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strSql);
                    int result = this.GARRERIAMain.DbMain.ExecuteNonQuery(cmd);
                    
                }
                // Each column of the loaded table is copied by name from the source row, so every
                // such column must also exist in DataTable or the indexer throws.
                foreach (DataRow newrow in DataTable.Rows)
                {
                    if (newrow.RowState == DataRowState.Added || newrow.RowState == DataRowState.Modified)
                    {
                        DataRow drContract = dtContract.NewRow();
                        foreach (DataColumn datacolumn in dtContract.Columns)
                        {
                            drContract[datacolumn.ColumnName] = newrow[datacolumn.ColumnName];
                        }
                        dtContract.Rows.Add(drContract);
                    }
                }
                // The bulk copy opens its own connection from the connection string and writes
                // straight to TableName, bypassing the DataSet's commands.
                using (SqlBulkCopy sbc = new SqlBulkCopy(GARRERIAMain.DbMain.CreateConnection().ConnectionString))
                {
                    sbc.DestinationTableName = TableName;
                    try
                    {
                        sbc.WriteToServer(dtContract);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                }
                // Accepting changes marks the rows Unchanged and removes deleted rows, so a
                // repeated UpdateData does not send them again.
                this.DataSet.AcceptChanges();
            }
            else
            {
                // In this mode the insert, update and delete commands are generated from the
                // table, IdField and ExcludedFieldList, and the DataSet update applies them row by
                // row according to RowState.
                int result = this.GARRERIAMain.DbMain.UpdateDataSet(
                this.DataSet,
                this.TableName,
                this.GARRERIAMain.DbMain.CreateInsertCommand(this.TableName, this.DataTable, this.ExcludedFieldList),
                this.GARRERIAMain.DbMain.CreateUpdateCommand(this.TableName, this.DataTable, this.IdField, this.ExcludedFieldList),
                this.GARRERIAMain.DbMain.CreateDeleteCommand(this.TableName, this.DataTable, this.IdField),
                UpdateBehavior.Standard, this.ca6b1f65d2e2b95bd045a7a51f20e7074);
                // Only this table's changes are accepted here, unlike the SQL Server path, which
                // accepts the whole DataSet.
                DataSet.Tables[TableName].AcceptChanges();
            }
            
        }
        /// <summary>
        /// Builds one row from the bound fields in FieldCollection. It sets fixed fields, then
        /// fills non-nullable fields by type, lets DefaultHashTable override any value and adds the
        /// row before returning it.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = base.DataTable.NewRow();
            bool noCodeField = true;
            foreach (FieldInfo info in this.FieldCollection)
            {
                if (info.IsBound)
                {
                    switch (info.FieldName)
                    {
                        case "Code":
                            // A Guid-typed Code gets a fresh Guid; any other type takes the next
                            // id from the table manager.
                            if (info.FieldType == FieldTypeEnum.Guid)
                            {
                                row[info.FieldName] = Guid.NewGuid();
                            }
                            else
                            {
                                row[info.FieldName] = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                            }
                            noCodeField = false;
                            break;

                        case "OrgID":
                            row[info.FieldName] = this.GARRERIAMain.UserInfo.OrganizationID;
                            break;

                        case "UpdateData":
                            {
                                string[] values = new string[] { this.GARRERIAMain.UserInfo.UserID, "New", this.GARRERIAMain.UserInfo.ClientIP, "New", this.GARRERIAMain.UserInfo.ClientMachineName };
                                string str = Utils.GARRERIAString.Append(values);
                                row[info.FieldName] = (str.Length > 30) ? str.Substring(0, 30) : str;
                                break;
                            }

                        case "UserPost":
                            row[info.FieldName] = this.GARRERIAMain.UserInfo.UserID;
                            break;

                        case "UserModify":
                            row[info.FieldName] = DateTime.Now;
                            break;

                        case "Y_Year":
                            row[info.FieldName] = 0;
                            break;

                        case "Y_Order":
                            // The order continues the sequence, so if GetLastOrder returns 4, the
                            // new row gets 5.
                            row[info.FieldName] = this.GetLastOrder() + 1;
                            break;

                        case "Category":
                            row[info.FieldName] = 0;
                            break;

                        default:
                            // Non-nullable fields without a fixed rule get a type-neutral value:
                            // an empty string, today's date, Guid.Empty, or 0 for any other type.
                            if (!info.AllowDbNull)
                            {
                                switch (info.FieldType)
                                {
                                    case FieldTypeEnum.String:
                                        row[info.FieldName] = string.Empty;
                                        break;

                                    case FieldTypeEnum.DateTime:
                                        row[info.FieldName] = DateTime.Today.Date;
                                        break;

                                    case FieldTypeEnum.Guid:
                                        row[info.FieldName] = Guid.Empty;
                                        break;
                                    default:
                                        row[info.FieldName] = 0;
                                        break;
                                }
                            }
                            break;
                    }
                    // A value in DefaultHashTable overwrites whatever the switch assigned,
                    // including for Code, OrgID and the audit fields.
                    if (base.DefaultHashTable[info.FieldName] != null)
                    {
                        row[info.FieldName] = this.GetDefaultValue(info.FieldName);
                    }
                }
            }
            // noCodeField is cleared only when a bound Code field exists. In that case a Guid id field
            // gets a new unique id, unless the table manager returns an empty string.
            if (!noCodeField)
            {
                // Only a Guid id type is handled, and for any other type the id column keeps what
                // the loop set.
                switch (this.IdFieldType)
                {
                    case FieldTypeEnum.Guid:
                        {
                            string str2 = this.GARRERIAMain.TableManager.GenerateNewId(this.TableName);
                            if (!Utils.GARRERIAString.Equals(str2, string.Empty))
                            {
                                row[this.IdField] = str2;
                            }
                            break;
                        }
                }
            }
            // These four columns are set even if they are not in FieldCollection, so the table
            // must contain them.
            row["Day_Start"] = Day_Start;
            row["Day_End"] = Day_End;
            row["ObjectState"] = 0;
            row["IsParent"] = 0;
            // Adding the row gives it the Added state, so UpdateData takes its code and
            // bulk-copies it.
            base.DataTable.Rows.Add(row);
            return row;
        }
    }
}
