/*
 * Row-editing operations on the Pr_Item_Output table held in this object's DataSet, plus one
 * database query that sums Pr_Progress totals. AddNew, AddNew(DataRow) and both CopyRecord
 * overloads stamp Created_Date with the server time and set Order one above GetLastOrder. Each
 * added row is in the table before the next call, so successive calls number rows in sequence.
 * AddRow copies a row without those overrides. EndEdit, DeleteAll_Temp and RemoveEmptyRows each
 * walk the table's rows to commit edits, zero integer columns, or drop added rows with no
 * Organization_ID.
 */
#region USINGS
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System;
using System.Data;
using System.Data.Common;
#endregion USINGS

namespace GARRERIA.HRMBusiness.PR_ITEM
{
    public partial class Pr_Item_Output : ObjectBase
    {
        /// <summary>
        /// Returns the sum of Pr_Progress.Total for one item and organization whose Day lies
        /// between day_start and day_end, both ends included, compared as dates.
        /// </summary>
        public decimal GetProgress_Amount(string item_id, string organization_id, DateTime day_start, DateTime day_end)
        {
            decimal result = 0m;

            // The "1<>1 OR" branch is always false, so only the parenthesised condition filters
            // rows. Values go in as named parameters rather than being joined into the SQL text.
            string sql = "SELECT SUM(Total) FROM [Pr_Progress] where 1<>1 OR (Item_ID=" + GARRERIAMain.BuildParameterName("Item_ID")
                + " AND Organization_ID=" + GARRERIAMain.BuildParameterName("Organization_ID")
                + " AND Day BETWEEN " + GARRERIAMain.BuildParameterName("Day_Start")
                + " AND " + GARRERIAMain.BuildParameterName("Day_End")
                + ")";

            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Item_ID", DbType.String, item_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Organization_ID", DbType.String, organization_id);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_Start", DbType.Date, day_start);
            GARRERIAMain.DbMain.AddInParameter(cmd, "Day_End", DbType.Date, day_end);

            object tmp = GARRERIAMain.DbMain.ExecuteScalar(cmd);

            // SUM over no matching rows yields NULL, which arrives as DBNull.Value; that case
            // leaves the result at 0.
            if (tmp != DBNull.Value)
            {
                result = Convert.ToDecimal(tmp);
            }

            return result;
        }

        /// <summary>
        /// Rows are not removed: every Int32 column of every row is set to 0, and each row's edit
        /// is ended. Columns of other numeric or string types keep their values.
        /// </summary>
        public void DeleteAll_Temp()
        {
            foreach (DataRow row in DataSet.Tables["Pr_Item_Output"].Rows)
            {
                foreach (DataColumn column in DataSet.Tables["Pr_Item_Output"].Columns)
                {
                    if (column.DataType == Type.GetType("System.Int32"))
                    {
                        row[column.ColumnName] = 0;
                    }
                }

                row.EndEdit();
            }
        }

        protected override int GetLastOrder()
        {
            // Current rows are viewed, both saved and newly added, so the highest Order among them
            // is used. With no rows the result is 0 and the next row gets Order 1.
            DataView dvTmp = new DataView(DataSet.Tables["Pr_Item_Output"], string.Empty, "[Order] DESC", DataViewRowState.CurrentRows);
            if (dvTmp.Count > 0)
            {
                return Convert.ToInt32(dvTmp[0]["Order"]);
            }

            return 0;
        }

        /// <summary>
        /// Builds a new row in the Pr_Item_Output table. Only bound fields other than AutoID are
        /// filled. Audit fields are filled from the server clock and the current user. Any other
        /// non-nullable field gets an empty string, the working day or 0 by its type. A value in
        /// DefaultHashTable then overrides whatever the switch set for that field.
        /// </summary>
        public override DataRow AddNew()
        {
            DataRow row = DataSet.Tables["Pr_Item_Output"].NewRow();

            foreach (FieldInfo field in FieldCollection)
            {
                //NOTE: Setting of AutoID will be handled within SaveDataCommand
                if (field.FieldName != "AutoID")
                {
                    if (field.IsBound)
                    {
                        switch (field.FieldName)
                        {
                            case "Created_Date":
                                row[field.FieldName] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                                break;

                            case "Created_By":
                                row[field.FieldName] = GARRERIAMain.UserInfo.UserID;
                                break;

                            case "Company_ID":
                                // Company_ID is always 0 on a new row unless DefaultHashTable
                                // supplies another value.
                                row[field.FieldName] = 0;
                                break;

                            case "Order":
                                // For example, if current rows hold Order 3 and 7, the new row gets
                                // 8. The row is not yet in the table here, so each call sees only
                                // earlier additions.
                                row[field.FieldName] = GetLastOrder() + 1;
                                break;

                            default:
                                if (!field.AllowDbNull)
                                {
                                    if (field.FieldType == DbType.String)
                                    {
                                        row[field.FieldName] = string.Empty;
                                    }
                                    else if (field.FieldType == DbType.DateTime)
                                    {
                                        row[field.FieldName] = GARRERIAMain.WorkingDay;
                                    }
                                    else
                                    {
                                        row[field.FieldName] = 0;
                                    }
                                }

                                break;
                        }

                        if (base.DefaultHashTable[field.FieldName] != null)   // check if there is a default value
                        {
                            row[field.FieldName] = base.DefaultHashTable[field.FieldName];
                        }
                    }
                }
            }

            // The row joins the table only after all fields are set, so the GetLastOrder call
            // above did not see it.
            DataSet.Tables["Pr_Item_Output"].Rows.Add(row);

            return row;
        }

        /// <summary>
        /// Copies an outside row into a new table row and returns the added row. With equal column
        /// counts, values are copied by position, which assumes both tables list their columns in
        /// the same order. Otherwise they are copied by name for shared columns only.
        /// </summary>
        public override DataRow AddNew(DataRow row)
        {
            DataRow nRow = DataSet.Tables["Pr_Item_Output"].NewRow();

            if (row.Table.Columns.Count == DataSet.Tables["Pr_Item_Output"].Columns.Count)
            {
                nRow.ItemArray = (object[])row.ItemArray.Clone();

                foreach (FieldInfo field in FieldCollection)
                {
                    if (field.IsBound)
                    {
                        // In the positional branch, only bound fields are overwritten:
                        // Created_Date gets server time, and Order continues the sequence.
                        if (field.FieldName == "Created_Date")
                        {
                            nRow[field.FieldName] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                            continue;
                        }

                        if (field.FieldName == "Order")
                        {
                            nRow[field.FieldName] = GetLastOrder() + 1;
                        }
                    }
                }
            }
            else
            {
                // Columns missing from the source row are left at the new row's column defaults.
                foreach (DataColumn col in DataSet.Tables["Pr_Item_Output"].Columns)
                {
                    if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                    {
                        switch (col.ColumnName)
                        {
                            case "Created_Date":
                                nRow[col.ColumnName] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                                break;

                            case "Order":
                                nRow[col.ColumnName] = GetLastOrder() + 1;
                                break;

                            default:
                                nRow[col.ColumnName] = row[col.ColumnName];
                                break;
                        }
                    }
                }
            }

            DataSet.Tables["Pr_Item_Output"].Rows.Add(nRow);

            return nRow;
        }

        /// <summary>
        /// Duplicates the given row, including every column value, then overwrites Created_Date and
        /// Order when those columns exist. A null row adds nothing and returns null.
        /// </summary>
        public override DataRow CopyRecord(DataRow row)
        {
            if (row != null)
            {
                DataRow nRow = DataSet.Tables["Pr_Item_Output"].NewRow();
                nRow.ItemArray = (object[])row.ItemArray.Clone();

                if (DataSet.Tables["Pr_Item_Output"].Columns.IndexOf("Created_Date") >= 0)  // check this column
                {
                    nRow["Created_Date"] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                }

                if (DataSet.Tables["Pr_Item_Output"].Columns.IndexOf("Order") >= 0)  // check this column
                {
                    nRow["Order"] = GetLastOrder() + 1;
                }

                DataSet.Tables["Pr_Item_Output"].Rows.Add(nRow);

                return nRow;
            }

            return null;
        }

        /// <summary>
        /// Same as the overload above but takes the source row by index in the table's Rows
        /// collection. A negative pos returns null, and pos must also be below the row count.
        /// </summary>
        public override DataRow CopyRecord(int pos)
        {
            if (pos >= 0)
            {
                DataRow nRow = DataSet.Tables["Pr_Item_Output"].NewRow();
                nRow.ItemArray = (object[])DataSet.Tables["Pr_Item_Output"].Rows[pos].ItemArray.Clone();

                if (DataSet.Tables["Pr_Item_Output"].Columns.IndexOf("Created_Date") >= 0)  // check this column
                {
                    nRow["Created_Date"] = GARRERIA.Base.Utilities.Functions.GetDateTimeServer(GARRERIAMain);
                }

                if (DataSet.Tables["Pr_Item_Output"].Columns.IndexOf("Order") >= 0)  // check this column
                {
                    nRow["Order"] = GetLastOrder() + 1;
                }

                DataSet.Tables["Pr_Item_Output"].Rows.Add(nRow);

                return nRow;
            }

            return null;
        }

        /// <summary>
        /// Like AddNew(DataRow), but values are copied exactly as given. Created_Date and Order are
        /// not replaced, so the Order may repeat one already in the table.
        /// </summary>
        public override DataRow AddRow(DataRow row)
        {
            DataRow nRow = DataSet.Tables["Pr_Item_Output"].NewRow();

            if (row.Table.Columns.Count == DataSet.Tables["Pr_Item_Output"].Columns.Count)
            {
                nRow.ItemArray = (object[])row.ItemArray.Clone();
            }
            else
            {
                foreach (DataColumn col in DataSet.Tables["Pr_Item_Output"].Columns)
                {
                    if (row.Table.Columns.IndexOf(col.ColumnName) >= 0)
                    {
                        nRow[col.ColumnName] = row[col.ColumnName];
                    }
                }
            }

            DataSet.Tables["Pr_Item_Output"].Rows.Add(nRow);

            return nRow;
        }

        /// <summary>
        /// Commits pending edits only on rows that IsValidRow accepts. An exception stops the loop,
        /// so later rows stay in edit, and it is handed to the exception manager instead of
        /// reaching the caller.
        /// </summary>
        public override void EndEdit()
        {
            try
            {
                foreach (DataRow row in DataSet.Tables["Pr_Item_Output"].Rows)
                {
                    if (IsValidRow(row))
                    {
                        row.EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                GARRERIAMain.ExceptionManager.BackgroundProcessException(ex);
            }
        }

        /// <summary>
        /// Drops unsaved added rows whose Organization_ID is empty or DBNull, since
        /// DBNull.ToString() is empty. Saved rows are never touched.
        /// </summary>
        public override void RemoveEmptyRows()
        {
            foreach (DataRow row in DataSet.Tables["Pr_Item_Output"].Rows)
            {
                if (row.RowState == DataRowState.Added)
                {
                    if (row["Organization_ID"].ToString() == string.Empty)
                    {
                        // RejectChanges on an Added row removes it from the table, which changes
                        // the collection being enumerated. The scan therefore restarts through
                        // recursion and this call returns at once. Each level removes one row, so
                        // recursion depth equals the number of empty rows; for example, three
                        // empty added rows give three nested calls plus a final scan that finds
                        // none.
                        row.RejectChanges();

                        this.RemoveEmptyRows();

                        return;
                    }
                }
            }
        }
    }
}
