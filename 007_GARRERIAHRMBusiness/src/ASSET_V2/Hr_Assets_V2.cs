/*
 * Wraps the HR_ASSETS_V2 asset table as a business object on ObjectBase. The constructors decide
 * whether rows are queried, and LoadFields registers the column metadata. New rows carry the
 * placeholder ASSET_ID "-1", which UpdateData swaps for a generated "TS" plus five-digit ID before
 * handing the rows to the base save. CheckBusinessRules rejects rows with a blank ID, serial or
 * name. ImportData merges a spreadsheet-derived table in one of two ways: in update mode it
 * overwrites stored rows matched on template key fields, otherwise it inserts rows whose ID is not
 * yet stored. Either way it saves pending edits, reloads only the rows named in the import, and
 * removes the applied rows from the incoming table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

using Microsoft.Practices.EnterpriseLibrary.Data;

namespace GARRERIA.HRMBusiness.ASSET_V2
{
    /// <summary>
    /// Business object for HR_ASSETS_V2; every constructor passes that table name to the base
    /// except the one that wraps a caller-supplied DataSet table.
    /// </summary>
    public class Hr_Assets_V2 : ObjectBase
    {
        /// <summary>
        /// Queries rows with LoadData's filter, then registers the field metadata for the table.
        /// </summary>
        public Hr_Assets_V2(GARRERIAMain ftsmain)
            : base(ftsmain, "HR_ASSETS_V2")
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Forwards no_dm to the base constructor, then loads rows and fields the same way the
        /// default constructor does.
        /// </summary>
        public Hr_Assets_V2(GARRERIAMain ftsmain, bool no_dm, bool is_empty)
            : base(ftsmain, "HR_ASSETS_V2", no_dm)
        {
            this.LoadData();
            this.LoadFields();
        }

        /// <summary>
        /// Passing is_empty as true skips the query, so only the field list is built and no rows
        /// are fetched.
        /// </summary>
        public Hr_Assets_V2(GARRERIAMain ftsmain, bool is_empty)
            : base(ftsmain, "HR_ASSETS_V2")
        {
            if (!is_empty)
            {
                this.LoadData();
            }
            this.LoadFields();
        }

        /// <summary>
        /// Wraps a table that already sits in the caller's DataSet, so no query is run here.
        /// </summary>
        public Hr_Assets_V2(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename)
        {
            this.LoadFields();
        }


        /// <summary>
        /// Stores the condition that later LoadData calls use as their WHERE clause; this
        /// constructor itself runs no query.
        /// </summary>
        public Hr_Assets_V2(GARRERIAMain ftsmain, DataSet ds, string condittion, bool notable)
            : base(ftsmain, ds, notable, "HR_ASSETS_V2")
        {
            this.Condittion = condittion;
            this.LoadFields();
        }

        /// <summary>
        /// Builds a fresh field list on each call, so calling it again does not add duplicate
        /// entries. The last argument is true only when TableName is non-empty. Most columns are
        /// strings; the exceptions are SHIFT (Int16), the four check, purchase, receive and
        /// register dates (DateTime), PURCHASED_PRICE and ROW_ID (Int64), and REQUEST_NO and ACTIVE
        /// (Decimal).
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SERIAL_NO", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SPECIFICATION", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_GROUP_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_GROUP_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_GRNAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_TYPE_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_TYPE_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATION_COUNTRY_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NATION_COUNTRY_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_GROUP_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_GROUP_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "MANUFACTURER_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGSTRUCTURE_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGSTRUCTURE_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ORGSTRUCTURE_FULLNAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "SHIFT", DbType.Int16, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LAST_CHECK_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NEXT_CHECK_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_STATUS_ID", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ASSET_STATUS_NAME", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "NOTE", DbType.String, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASED_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PURCHASED_PRICE", DbType.Int64, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "RECEIVE_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REGISTER_DATE", DbType.DateTime, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "REQUEST_NO", DbType.Decimal, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ROW_ID", DbType.Int64, this.TableName != ""));
            this.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "ACTIVE", DbType.Decimal, this.TableName != ""));
        }


        public override void LoadData()
        {
            string str = string.Empty;
            DbCommand dbCommand;
            // A non-empty Condittion replaces the ACTIVE = 1 filter rather than adding to it. For
            // example, "ASSET_GROUP_ID = 'G1'" yields "SELECT * FROM HR_ASSETS_V2 WHERE
            // ASSET_GROUP_ID = 'G1'", which also returns inactive rows.
            if (this.Condittion.Length > 0)
            {
                str = "SELECT * FROM HR_ASSETS_V2";
                str = str + " WHERE  " + this.Condittion;
            }
            else
            {
                str = "SELECT * FROM HR_ASSETS_V2";
                str += " WHERE ACTIVE = 1";
            }
            dbCommand = this.GARRERIAMain.DbMain.GetSqlStringCommand(str);
            this.LoadDataByCommand(dbCommand);
        }

        /// <summary>
        /// Makes ASSET_ID the primary key of the empty table so Rows.Find by asset ID works on it.
        /// </summary>
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            this.DataSet.Tables[this.TableName].PrimaryKey = new DataColumn[] {
                this.DataSet.Tables[this.TableName].Columns["ASSET_ID"]
            };
        }

        /// <summary>
        /// Loads lookup tables into the shared DataSet. Each IndexOf check skips a table that is
        /// already present, so repeated calls do not reload it. When NoDanhmuc is set, only
        /// ASSET_MANU is loaded.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (!this.NoDanhmuc)
            {
                if (this.DataSet.Tables.IndexOf("ASSET_MANU") < 0)
                {
                    DataTable manufacturerTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU", "ASSET_MANU", "V_ASSET_MANU");
                }
                // ASSET_MANU_V2 is filled from the same ASSET_MANU source and V_ASSET_MANU view as
                // ASSET_MANU, under a second table name.
                if (this.DataSet.Tables.IndexOf("ASSET_MANU_V2") < 0)
                {
                    DataTable manufacturerTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU_V2", "ASSET_MANU", "V_ASSET_MANU");
                }
                if (this.DataSet.Tables.IndexOf("DEPARTMENT") < 0)
                {
                    DataTable departmentTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DEPARTMENT", "DEPARTMENT", "V_ORGSTRUCTURE_V2");
                }
                // DEPARTMENT_V2 likewise repeats the DEPARTMENT load from V_ORGSTRUCTURE_V2 under
                // another name.
                if (this.DataSet.Tables.IndexOf("DEPARTMENT_V2") < 0)
                {
                    DataTable departmentTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "DEPARTMENT_V2", "DEPARTMENT", "V_ORGSTRUCTURE_V2");
                }
                if (this.DataSet.Tables.IndexOf("ASSET_TYPE_V2") < 0)
                {
                    DataTable assetTypeTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_TYPE_V2", "ASSET_TYPE", "V_ASSET_TYPE");
                    return;
                }
            }
            else
            {
                if (this.DataSet.Tables.IndexOf("ASSET_MANU") < 0)
                {
                    DataTable manufacturerTable = this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU", "ASSET_MANU", "V_ASSET_MANU");
                }
            }
        }

        /// <summary>
        /// Unlike LoadOtherDm, this reloads ASSET_MANU every time, even when the table is already
        /// in the DataSet.
        /// </summary>
        public override void RefreshDm()
        {
            this.GARRERIAMain.TableManager.LoadLocalizedTable(this.DataSet, "ASSET_MANU", "ASSET_MANU", "V_ASSET_MANU");
        }


        public override void SetRole()
        {
        }

        /// <summary>
        /// The "-1" ID is the marker UpdateData looks for when it generates a real ID. ACTIVE = 1
        /// keeps the new row inside LoadData's default filter.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow newRow = base.AddNew();
            newRow["ASSET_ID"] = "-1";
            newRow["ACTIVE"] = 1;
            newRow.EndEdit();
            return newRow;
        }

        /// <summary>
        /// Stops at the first failing row and field, checking in the order ASSET_ID, SERIAL_NO,
        /// ASSET_NAME. Deleted rows are skipped because reading their fields throws. The
        /// placeholder "-1" passes the ASSET_ID check.
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            foreach (DataRow row in this.DataTable.Rows)
            {
                DataRow assetRow = row;
                if (assetRow.RowState != DataRowState.Deleted)
                {
                    // Convert.ToString turns DBNull into an empty string, and Trim makes
                    // whitespace-only values empty too, so both null and blank values raise the
                    // exception.
                    if (Convert.ToString(assetRow["ASSET_ID"]).Trim() == string.Empty)
                    {
                        throw new GARRERIAException("VVNN", this.TableName, "ASSET_ID", true);
                    }
                    if (Convert.ToString(assetRow["SERIAL_NO"]).Trim() == string.Empty)
                    {
                        throw new GARRERIAException("VVNN", this.TableName, "SERIAL_NO", true);
                    }
                    if (Convert.ToString(assetRow["ASSET_NAME"]).Trim() == string.Empty)
                    {
                        throw new GARRERIAException("VVNN", this.TableName, "ASSET_NAME", true);
                    }
                }
            }
        }


        /// <summary>
        /// Merges excelData into the table. When is_modify is true, rows matched on the template's
        /// PRIMARY_KEY fields are updated. Otherwise, rows whose IdField value is not yet stored
        /// are added. Rows that were applied are deleted from excelData, leaving it with only the
        /// unapplied rows.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            if (is_modify)
            {
                object[] keyValues;
                string keyFieldNames = string.Empty;
                int keyCount = 0;
                // Joins the names of key fields with '|'. For example, template rows ASSET_ID and
                // SERIAL_NO marked as keys give "ASSET_ID|SERIAL_NO" with keyCount 2.
                foreach (DataRow row in dm_template_detail.Rows)
                {
                    DataRow templateRow = row;
                    if (Convert.ToBoolean(templateRow["PRIMARY_KEY"]) && Convert.ToString(templateRow["FIELD_NAME"]) != string.Empty)
                    {
                        keyCount++;
                        if (Convert.ToString(keyFieldNames) == string.Empty)
                        {
                            keyFieldNames = Convert.ToString(templateRow["FIELD_NAME"]);
                        }
                        else
                        {
                            keyFieldNames = keyFieldNames + "|" + Convert.ToString(templateRow["FIELD_NAME"]);
                        }
                    }
                }
                // Without any key field there is nothing to match on, so both tables are left
                // untouched.
                if (keyCount < 1)
                {
                    return;
                }
                DataColumn[] primaryKey = new DataColumn[keyCount];
                keyValues = new object[keyCount];
                string[] keyFields = keyFieldNames.Split('|');
                // Only the first key name is checked against the table's columns before the key
                // array is built.
                if (base.DataTable.Columns.IndexOf(keyFields[0]) < 0)
                {
                    return;
                }
                int keyColumnIndex = 0;
                while (keyColumnIndex < keyFields.Length)
                {
                    primaryKey[keyColumnIndex] = base.DataTable.Columns[keyFields[keyColumnIndex]];
                    keyColumnIndex++;
                }
                List<DataRow> appliedExcelRows = new List<DataRow>();
                string keyValueList = string.Empty;
                // Builds the IN list from the first key field only, doubling any single quotes.
                // For values A1 and O'B the loop gives "','A1','O''B"; Substring(3) trims it to
                // "A1','O''B", and the query ends IN ('A1','O''B'). If no rows qualify, the list
                // stays empty and the query becomes IN ('').
                foreach (DataRow row in excelData.Rows)
                {
                    DataRow excelRow = row;
                    if (excelRow[keyFields[0]] != null && excelRow[keyFields[0]] != DBNull.Value && base.IsValidExcelData(excelRow, dm_template_detail))
                    {
                        keyValueList = keyValueList + "','" + ((excelRow[keyFields[0]] != null) ? excelRow[keyFields[0]].ToString().Replace("'", "''") : null);
                    }
                }
                if (keyValueList.Length > 3)
                {
                    keyValueList = keyValueList.Substring(3, keyValueList.Length - 3);
                }
                // The reload is narrowed by the first key only; Rows.Find below matches on the
                // full composite key.
                string selectQuery = string.Format(" SELECT * FROM {0} WHERE {1} IN ('{2}')", new object[]
                {
                    this.TableName,
                    keyFields[0],
                    keyValueList
                });
                DbCommand selectCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(selectQuery);
                // Saving through this.UpdateData before Clear keeps pending edits, including
                // freshly generated IDs, from being discarded when the table is refilled.
                if (base.DataTable != null)
                {
                    this.UpdateData();
                    base.DataTable.Clear();
                }
                base.GARRERIAMain.DbMain.LoadDataSet(selectCommand, base.DataSet, this.TableName);
                base.DataTable = base.DataSet.Tables[this.TableName];
                // The original key is saved here and restored at each later exit, so the composite
                // key is only in force during the import.
                DataColumn[] primaryKey0 = base.DataTable.PrimaryKey;
                base.DataTable.PrimaryKey = primaryKey;
                foreach (DataRow row in excelData.Rows)
                {
                    DataRow excelRow = row;
                    if (excelRow[keyFields[0]] != null && excelRow[keyFields[0]] != DBNull.Value && base.IsValidExcelData(excelRow, dm_template_detail))
                    {
                        int keyValueIndex = 0;
                        while (keyValueIndex < keyFields.Length)
                        {
                            // If excelData lacks any key column, the method restores the key and
                            // returns at once. Rows already updated stay modified, and excelData
                            // keeps all its rows because the delete loop is never reached.
                            if (excelData.Columns.IndexOf(keyFields[keyValueIndex]) < 0)
                            {
                                base.DataTable.PrimaryKey = primaryKey0;
                                return;
                            }
                            keyValues[keyValueIndex] = excelRow[keyFields[keyValueIndex]];
                            keyValueIndex++;
                        }
                        DataRow existingRow = base.DataTable.Rows.Find(keyValues);
                        if (existingRow != null)
                        {
                            // Copies every column present in both tables except those InList finds
                            // in keyFieldNames. Null or DBNull cells are skipped, so blank
                            // spreadsheet cells leave stored values as they are; string values are
                            // trimmed.
                            foreach (DataColumn column in excelData.Columns)
                            {
                                DataColumn excelColumn = column;
                                if (base.DataTable.Columns.IndexOf(excelColumn.ColumnName) >= 0)
                                {
                                    if (!Microsoft.Practices.EnterpriseLibrary.Global.Utilities.Functions.InList(excelColumn.ColumnName, keyFieldNames))
                                    {
                                        if (excelRow[excelColumn.ColumnName] != null)
                                        {
                                            if (excelRow[excelColumn.ColumnName] != DBNull.Value)
                                            {
                                                if (base.DataTable.Columns[excelColumn.ColumnName].DataType == Type.GetType("System.String"))
                                                {
                                                    existingRow[excelColumn.ColumnName] = Convert.ToString(excelRow[excelColumn.ColumnName]).Trim();
                                                }
                                                else
                                                {
                                                    existingRow[excelColumn.ColumnName] = excelRow[excelColumn.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            existingRow.EndEdit();
                            appliedExcelRows.Add(excelRow);
                        }
                    }
                }
                // The deletions happen after the loop so the enumeration over excelData.Rows is
                // not altered while it runs. AcceptChanges then commits them, leaving excelData
                // with only the unmatched or invalid rows.
                foreach (DataRow appliedExcelRow in appliedExcelRows)
                {
                    appliedExcelRow.Delete();
                }
                excelData.AcceptChanges();
                base.DataTable.PrimaryKey = primaryKey0;
                return;
            }
            // Insert mode keys the table on IdField alone for the duplicate lookup and restores
            // the original key at the end.
            DataColumn[] originalPrimaryKey = base.DataTable.PrimaryKey;
            base.DataTable.PrimaryKey = new DataColumn[]
            {
                base.DataTable.Columns[this.IdField]
            };
            List<DataRow> addedExcelRows = new List<DataRow>();
            string idValueList = string.Empty;
            foreach (DataRow row in excelData.Rows)
            {
                DataRow excelRow = row;
                // Builds the same quoted IN list as update mode, this time from IdField values.
                if (excelRow[this.IdField] != null && excelRow[this.IdField] != DBNull.Value && base.IsValidExcelData(excelRow, dm_template_detail))
                {
                    idValueList = idValueList + "','" + ((excelRow[this.IdField] != null) ? excelRow[this.IdField].ToString().Replace("'", "''") : null);
                }
            }
            if (idValueList.Length > 3)
            {
                idValueList = idValueList.Substring(3, idValueList.Length - 3);
            }
            string selectByIdQuery = string.Format(" SELECT * FROM {0} WHERE {1} IN ('{2}')", this.TableName, this.IdField, idValueList);
            DbCommand selectByIdCommand = base.GARRERIAMain.DbMain.GetSqlStringCommand(selectByIdQuery);
            // As in update mode, pending changes are saved before the table is cleared and
            // refilled with only the matching stored rows.
            if (base.DataTable != null)
            {
                this.UpdateData();
                base.DataTable.Clear();
            }
            base.GARRERIAMain.DbMain.LoadDataSet(selectByIdCommand, base.DataSet, this.TableName);
            base.DataTable = base.DataSet.Tables[this.TableName];
            foreach (DataRow row in excelData.Rows)
            {
                DataRow excelRow = row;
                if (excelRow[this.IdField] != null && excelRow[this.IdField] != DBNull.Value && base.IsValidExcelData(excelRow, dm_template_detail))
                {
                    if (excelData.Columns.IndexOf(this.IdField) >= 0)
                    {
                        // For string IDs the lookup uses the upper-cased, trimmed value, so "
                        // ts00012 " is looked up as "TS00012". A row found here is skipped and
                        // stays in excelData.
                        if (base.DataTable.Rows.Find(this.IdFieldType == DbType.String ? excelRow[this.IdField].ToString().ToUpper().Trim() : excelRow[this.IdField]) == null)
                        {
                            // AddNew supplies the "-1" ID and ACTIVE = 1; the spreadsheet
                            // overwrites those values only if it has the matching columns with
                            // non-null cells.
                            DataRow newRow = this.AddNew();
                            foreach (DataColumn column in excelData.Columns)
                            {
                                DataColumn excelColumn = column;
                                if (base.DataTable.Columns.IndexOf(excelColumn.ColumnName) >= 0)
                                {
                                    if (excelRow[excelColumn.ColumnName] != null)
                                    {
                                        if (excelRow[excelColumn.ColumnName] != DBNull.Value)
                                        {
                                            if (base.DataTable.Columns[excelColumn.ColumnName].DataType == Type.GetType("System.String"))
                                            {
                                                newRow[excelColumn.ColumnName] = Convert.ToString(excelRow[excelColumn.ColumnName]).Trim();
                                            }
                                            else
                                            {
                                                newRow[excelColumn.ColumnName] = excelRow[excelColumn.ColumnName];
                                            }
                                        }
                                    }
                                }
                            }
                            // Stores the ID in the same upper-cased, trimmed form the lookup uses,
                            // so a later import finds it.
                            if (this.IdFieldType == DbType.String)
                            {
                                newRow[this.IdField] = newRow[this.IdField].ToString().ToUpper().Trim();
                            }
                            newRow.EndEdit();
                            addedExcelRows.Add(excelRow);
                        }
                    }
                    else
                    {
                        // Without an IdField column in excelData there is no duplicate check, so
                        // every valid row is added as new.
                        DataRow newRow = this.AddNew();
                        foreach (DataColumn column in excelData.Columns)
                        {
                            DataColumn excelColumn = column;
                            if (base.DataTable.Columns.IndexOf(excelColumn.ColumnName) >= 0)
                            {
                                if (excelRow[excelColumn.ColumnName] != null)
                                {
                                    if (excelRow[excelColumn.ColumnName] != DBNull.Value)
                                    {
                                        if (base.DataTable.Columns[excelColumn.ColumnName].DataType == Type.GetType("System.String"))
                                        {
                                            newRow[excelColumn.ColumnName] = Convert.ToString(excelRow[excelColumn.ColumnName]).Trim();
                                        }
                                        else
                                        {
                                            newRow[excelColumn.ColumnName] = excelRow[excelColumn.ColumnName];
                                        }
                                    }
                                }
                            }
                        }
                        newRow.EndEdit();
                        addedExcelRows.Add(excelRow);
                    }
                }
            }
            // Same deferred deletion as update mode: applied rows are removed from excelData and
            // the removals are committed.
            foreach (DataRow addedExcelRow in addedExcelRows)
            {
                addedExcelRow.Delete();
            }
            excelData.AcceptChanges();
            base.DataTable.PrimaryKey = originalPrimaryKey;
        }


        /// <summary>
        /// Loads every stored ID matching 'TS_____' ("TS" followed by exactly five characters) as
        /// the set of taken IDs. Added or modified rows still holding "-1" draw keys from GetPr_key
        /// until the formatted ID is not in that set; for example, key 42 gives "TS00042". A key
        /// above 99999 gives six or more digits, such as "TS123456", which falls outside the loaded
        /// pattern. The base save runs after all rows are prepared.
        /// </summary>
        public override void UpdateData()
        {
            string serialNo = string.Empty;
            string assetIdQuery = "SELECT ASSET_ID FROM HR_ASSETS_V2 WHERE ASSET_ID LIKE 'TS_____'";
            DataTable assetIdTable = this.GARRERIAMain.DbMain.LoadDataTable(this.GARRERIAMain.DbMain.GetSqlStringCommand(assetIdQuery), "ALL");
            assetIdTable.PrimaryKey = new DataColumn[]
            {
                assetIdTable.Columns["ASSET_ID"]
            };
            foreach (DataRow row in base.DataTable.Rows)
            {
                DataRow assetRow = row;
                // Unchanged and deleted rows are skipped; modified rows go through the serial
                // normalisation too, not only new ones.
                if (assetRow.RowState == DataRowState.Added || assetRow.RowState == DataRowState.Modified)
                {
                    if (Convert.ToString(assetRow["ASSET_ID"]) == "-1")
                    {
                        decimal pr_key = Functions.GetPr_key("ASSET_ID", this.GARRERIAMain);
                        string newAssetId = "TS" + pr_key.ToString("00000");
                        while (!this.Check_Asset_ID(assetIdTable, newAssetId))
                        {
                            pr_key = Functions.GetPr_key("ASSET_ID", this.GARRERIAMain);
                            newAssetId = "TS" + pr_key.ToString("00000");
                        }
                        assetRow["ASSET_ID"] = newAssetId;
                    }
                    // SERIAL_NO is passed through ConvertStringVNtoEN and written back only when
                    // the result differs, so unchanged serials are not touched again.
                    serialNo = Functions.ConvertStringVNtoEN(Convert.ToString(assetRow["SERIAL_NO"]));
                    if (Convert.ToString(assetRow["SERIAL_NO"]) != serialNo)
                    {
                        assetRow["SERIAL_NO"] = serialNo;
                        assetRow.EndEdit();
                    }
                }
            }
            base.UpdateData();
        }

        /// <summary>
        /// Returns true when asset_id is free, meaning it is not a key in dt. dt must have a
        /// primary key set, because Rows.Find throws without one.
        /// </summary>
        public bool Check_Asset_ID(DataTable dt, string asset_id)
        {
            return dt.Rows.Find(asset_id) == null;
        }
    }
}
