/*
 * Merges the rows of a spreadsheet-derived DataTable into the HR center table held by
 * Dm_Hr_Center, using a single key column to match rows. A source row whose key has no match
 * becomes a new row filled from the matching columns. A matched row is updated column by column
 * only when allowUpdate is set, and a value is written only when it differs. Each processed source
 * row is tagged in statusColumn as inserted, modified or without a usable key, and all changes are
 * saved by one UpdateData call at the end. HasValue decides which cells count as present, so blank
 * or marker cells never overwrite data.
 */
using System;
using System.Data;
using GARRERIA.ShareBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        private bool ImportHrCenter(DataTable sourceTable, bool allowUpdate)
        {
            // Column names and the marker string are resolved once per call and reused for every
            // row.
            string keyColumn = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1209969);
            string statusColumn = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1840044);
            string emptyMarker = A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(94631);
            // These types are compared by reference to each column's DataType, so a column whose
            // type matches none of the five is never copied or updated.
            Type stringType = Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(29890));
            Type dateType = Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(237006));
            Type decimalType = Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(196217));
            Type intType = Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(1646872));
            Type shortType = Type.GetType(A.c3d586b2f2a690f87fde30de9e7735f43.cf60debdbad1bdeea0b0f6f50ebc79051(29917));

            Dm_Hr_Center hrCenter = new Dm_Hr_Center(cba4b49730de401a0c4073afab4cecdad, A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533456) != 0);
            DataTable centerTable = hrCenter.DataTable;
            // Rows.Find needs a primary key on the table and throws MissingPrimaryKeyException
            // without one, so the key column is set as the key before the loop.
            centerTable.PrimaryKey = new DataColumn[1] { hrCenter.DataTable.Columns[keyColumn] };

            foreach (DataRow row in sourceTable.Rows)
            {
                // Source rows in one particular RowState are skipped entirely and get no status.
                if ((int)row.RowState == A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533468))
                    continue;
                if (row == null)
                    continue;

                // The key must exist, be non-null and have a trimmed length above a threshold;
                // otherwise control falls through to the missing-key status at the end of the
                // loop.
                if (sourceTable.Columns.Contains(keyColumn)
                    && row[keyColumn] != null
                    && row[keyColumn] != DBNull.Value
                    && row[keyColumn].ToString().Trim().Length > A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533472))
                {
                    object[] keys = new object[1];
                    keys[0] = row[keyColumn].ToString().Trim();
                    // The lookup uses the trimmed key, so a cell "  A01 " matches a stored "A01".
                    DataRow existingRow = hrCenter.DataTable.Rows.Find(keys);

                    if (existingRow == null)
                    {
                        // The key column is not excluded in this loop, so the new row receives the
                        // trimmed key from the source row.
                        DataRow newRow = hrCenter.AddNew();
                        foreach (DataColumn column in hrCenter.DataTable.Columns)
                        {
                            try
                            {
                                // Cells that fail HasValue leave the column at whatever AddNew
                                // initialised it to.
                                if (!HasValue(sourceTable, row, column.ColumnName, emptyMarker))
                                    continue;

                                string cellText = row[column.ColumnName].ToString();
                                if (column.DataType == stringType)
                                {
                                    newRow[column.ColumnName] = cellText.Trim();
                                }
                                else if (column.DataType == dateType)
                                {
                                    // Each converter reports success through its bool result; when
                                    // parsing fails the column is silently left unset and no error
                                    // is recorded.
                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(cellText, (char)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533484), out ce2075305a4c29e4be64b70fe9e26a39e))
                                        newRow[column.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                }
                                else if (column.DataType == decimalType)
                                {
                                    if (Import_Excel_Base.Convert_Decimal_From_Text(cellText, out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                        newRow[column.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                }
                                else if (column.DataType == intType)
                                {
                                    if (Import_Excel_Base.Convert_Int_From_Text(cellText, out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                        newRow[column.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                }
                                else if (column.DataType == shortType)
                                {
                                    if (Import_Excel_Base.Convert_Int16_From_Text(cellText, out c212db79137bbc2a90b81c555a919d1c8))
                                        newRow[column.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                        // Marks the source row as inserted, and EndEdit commits that status change
                        // on the source row.
                        row[statusColumn] = c8b6174dd16ae7d2dc24d3c95b5222130;
                        row.EndEdit();
                        continue;
                    }

                    // Without allowUpdate an existing match is left untouched and the source row
                    // gets no status.
                    if (!allowUpdate)
                        continue;

                    foreach (DataColumn column in hrCenter.DataTable.Columns)
                    {
                        try
                        {
                            if (!HasValue(sourceTable, row, column.ColumnName, emptyMarker))
                                continue;
                            // The key column is skipped because it is what matched the row and
                            // must not change.
                            if (column.ColumnName == keyColumn)
                                continue;

                            string cellText = row[column.ColumnName].ToString();
                            object current = existingRow[column.ColumnName];
                            if (column.DataType == stringType)
                            {
                                // DBNull.ToString() gives an empty string, so an empty stored
                                // value is overwritten by any non-blank text.
                                if (current.ToString() != cellText.Trim())
                                    existingRow[column.ColumnName] = cellText.Trim();
                            }
                            else if (column.DataType == dateType)
                            {
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(cellText, (char)A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533488), out ce2075305a4c29e4be64b70fe9e26a39e))
                                {
                                    // Writing only on a difference keeps unchanged rows in their
                                    // current RowState; for example a stored 2024-01-05 and a cell
                                    // parsing to the same date cause no assignment.
                                    if (current == DBNull.Value || Convert.ToDateTime(current).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                        existingRow[column.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                }
                            }
                            else if (column.DataType == decimalType)
                            {
                                if (Import_Excel_Base.Convert_Decimal_From_Text(cellText, out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                {
                                    // Values are compared after conversion, so a stored 5 and a
                                    // cell "5.00" are equal and nothing is written.
                                    if (current == DBNull.Value || Convert.ToDecimal(current) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                        existingRow[column.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                }
                            }
                            else if (column.DataType == intType)
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(cellText, out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                {
                                    if (current == DBNull.Value || Convert.ToInt32(current) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                        existingRow[column.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                }
                            }
                            else if (column.DataType == shortType)
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(cellText, out c212db79137bbc2a90b81c555a919d1c8))
                                {
                                    if (current == DBNull.Value || Convert.ToInt16(current) != c212db79137bbc2a90b81c555a919d1c8)
                                        existingRow[column.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            throw ex;
                        }
                    }

                    // The source row is tagged as modified only when the matched row ended up in
                    // one specific RowState, which depends on whether any assignment above
                    // happened.
                    if ((int)existingRow.RowState == A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533492))
                    {
                        row[statusColumn] = cdb98deaeadb389acb6ab40e420e67d66;
                        row.EndEdit();
                    }
                    // EndEdit commits the edits made to the matched row before the next source row
                    // is read.
                    existingRow.EndEdit();
                    continue;
                }

                // Reached only when the key column is missing, null or too short; the row is
                // tagged with the missing-key status.
                row[statusColumn] = c75498855dc242eb3854515dd090c43e3;
                row.EndEdit();
            }

            // All inserts and edits accumulate in the table and are saved in this single call
            // after the loop.
            hrCenter.UpdateData();

            // Exceptions from the loop or from UpdateData propagate to the caller rather than
            // producing a false result.
            return A.cba3cd11bf8cd8870019b6e5c99d3b7e4.c1b14c6782629827060c4a0c5ad02a1bc(533496) != 0;
        }

        /// <summary>
        /// Returns false when the column is absent from the source, the cell is null or DBNull, or
        /// the trimmed text is empty or equals emptyMarker; for example "   " and " " + emptyMarker
        /// both count as absent.
        /// </summary>
        private static bool HasValue(DataTable sourceTable, DataRow row, string columnName, string emptyMarker)
        {
            if (!sourceTable.Columns.Contains(columnName))
                return false;
            if (row[columnName] == null || row[columnName] == DBNull.Value)
                return false;
            string cellText = row[columnName].ToString().Trim();
            return cellText != "" && cellText != emptyMarker;
        }

        /// <summary>
        /// Char.IsDigit accepts any Unicode decimal digit, so "-5" and "1.5" return false while an
        /// empty string returns true because the loop never runs.
        /// </summary>
        public bool IsNumber(string pValue)
        {
            foreach (Char c in pValue)
            {
                if (!Char.IsDigit(c))
                    return false;
            }

            return true;
        }
    }
}
