/*
 * Imports rows from a DataTable read from a spreadsheet into two catalog tables, contract types
 * and universities, and records the outcome of each source row in that row's Error column. Both
 * methods follow the same steps. They key the target table on a translated key column and walk the
 * source rows. A row whose trimmed key is not found becomes a new target row; a row whose key is
 * found can, if isUpdateDataValid is set, overwrite the target values that differ. The text
 * conversions use the Convert_*_From_Text helpers and the _Separator field, and UpdateData runs
 * once after the loop.
 */
using System;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.ShareBusiness.HR;
using System.Data;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel:Import_Excel_Base
    {
        /// <summary>
        /// Returns true on every path that finishes; any exception leaves the method before
        /// UpdateData is called. The source table needs a column literally named Error, because
        /// each outcome is written through drow["Error"] and the DataRow indexer throws for an
        /// unknown column name.
        /// </summary>
        private bool Import_Dm_Contract_Type_From_Excel(DataTable dtSource, bool isUpdateDataValid)
        {
            // The key column header comes from translated text, so the source sheet and the
            // contract type table must both use exactly this text as a column name.
            string FieldCheck = Msg.Get(TranslateConsts.CONTRACT_TYPE);
            Dm_Contract_Type contractTypes = new Dm_Contract_Type(this.cba4b49730de401a0c4073afab4cecdad, true);
            // The primary key must be set before the Rows.Find calls below, since Find needs a
            // key. DataTable refuses the key if the loaded rows already hold duplicate or null
            // values in that column.
            contractTypes.DataTable.PrimaryKey = new DataColumn[] { contractTypes.DataTable.Columns[FieldCheck] };
            DataTable dt = contractTypes.DataTable;

            // Each live source row ends up in one of four states: inserted, updated, invalid key,
            // or left without any Error value (duplicate with updates off, or duplicate with no
            // differing value).
            foreach (DataRow drow in dtSource.Rows)
            {
                // Fields of a Deleted row cannot be read (DataRow throws
                // DeletedRowInaccessibleException), so such rows are skipped before any field
                // access.
                if (drow.RowState != DataRowState.Deleted)
                {
                    if (drow != null)
                    {
                        // When the source has no key column at all, no row is imported or marked,
                        // and the loop only ends with UpdateData saving nothing from this sheet.
                        if (dtSource.Columns.Contains(FieldCheck))
                        {
                            if (drow[FieldCheck] != null)
                            {
                                // A null, DBNull or whitespace-only key skips both branches and
                                // falls through to the invalid-key marking after this block.
                                if (drow[FieldCheck] != DBNull.Value && drow[FieldCheck].ToString().Trim().Length > 0)
                                {
                                    // The key is trimmed before lookup, so a cell holding " HD01 "
                                    // is looked up as "HD01" and matches a stored "HD01".
                                    DataRow drTarget = contractTypes.DataTable.Rows.Find(new object[] { drow[FieldCheck].ToString().Trim() });

                                    if (drTarget == null)
                                    {
                                        // A new row is needed only when no existing row has this
                                        // key; its columns are then filled from the source by
                                        // matching column names.
                                        DataRow drNew = contractTypes.AddNew();

                                        // Target columns are matched to source columns by name,
                                        // and target columns with no source column of that name
                                        // keep whatever AddNew gave them.
                                        foreach (DataColumn dc in contractTypes.DataTable.Columns)
                                        {
                                            try
                                            {
                                                if (dtSource.Columns.Contains(dc.ColumnName))
                                                {
                                                    // Blank or empty cells are skipped, so they never
                                                    // overwrite the new row's defaults with an empty
                                                    // string.
                                                    if (drow[dc.ColumnName] != null)
                                                        if (drow[dc.ColumnName] != DBNull.Value)
                                                            if (drow[dc.ColumnName].ToString().Trim() != "")
                                                            {
                                                                if (drow[dc.ColumnName].ToString().Trim() != "")
                                                                {
                                                                    // Only string, DateTime, decimal, int and Int16
                                                                    // columns are filled; a target column of any other
                                                                    // type is left untouched even if the sheet has a
                                                                    // value for it.
                                                                    if (dc.DataType == typeof(string))
                                                                    {
                                                                        drNew[dc.ColumnName] = drow[dc.ColumnName].ToString().Trim();
                                                                    }
                                                                    else if (dc.DataType == typeof(DateTime))
                                                                    {
                                                                        DateTime dt1;
                                                                        // The date text is parsed with the separator in
                                                                        // _Separator. If parsing fails the column simply
                                                                        // stays unset and the row is still counted as
                                                                        // inserted, with no error recorded for that cell.
                                                                        if (Convert_Datetime_Form_Text(drow[dc.ColumnName].ToString(), _Separator, out dt1))
                                                                        { drNew[dc.ColumnName] = dt1; }
                                                                    }
                                                                    else if (dc.DataType == typeof(decimal))
                                                                    {
                                                                        decimal dec;
                                                                        // Numeric text that fails to parse is dropped
                                                                        // silently in the same way, leaving the column at
                                                                        // its default.
                                                                        if (Convert_Decimal_From_Text(drow[dc.ColumnName].ToString(), out dec))
                                                                        {
                                                                            drNew[dc.ColumnName] = dec;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType == typeof(int))
                                                                    {
                                                                        int interger;
                                                                        // Same pattern for int columns: the value is written
                                                                        // only when Convert_Int_From_Text reports success.
                                                                        if (Convert_Int_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                        {
                                                                            drNew[dc.ColumnName] = interger;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType == typeof(Int16))
                                                                    {
                                                                        Int16 interger;
                                                                        // Int16 columns use their own parser, so the value
                                                                        // must fit a 16-bit integer to pass.
                                                                        if (Convert_Int16_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                        {
                                                                            drNew[dc.ColumnName] = interger;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // Any failure while copying a value ends the whole
                                                // import here, so rows marked earlier in this loop
                                                // are not followed by the UpdateData call.
                                                throw ex;
                                            }
                                        }

                                        // The value of c8b6174dd16ae7d2dc24d3c95b5222130 marks a
                                        // source row that produced a new target row; the other two
                                        // markers below are different fields set in different
                                        // branches.
                                        drow["Error"] = c8b6174dd16ae7d2dc24d3c95b5222130;

                                        // EndEdit commits the Error assignment on the source row;
                                        // continue then skips the invalid-key marking that follows
                                        // the key checks.
                                        drow.EndEdit();
                                        continue;
                                    }
                                    else
                                    {//trường hợp trùng key
                                        // With updates turned off, a row whose key already exists
                                        // is skipped and keeps no Error value, so it shows no
                                        // marker on the sheet.
                                        if (!isUpdateDataValid)
                                            continue;

                                        #region Update giá trị mới hợp lệ

                                        // Walks the target columns again, this time writing into
                                        // the existing row found by key.
                                        foreach (DataColumn dc in contractTypes.DataTable.Columns)
                                        {
                                            try
                                            {
                                                if (dtSource.Columns.Contains(dc.ColumnName))
                                                {
                                                    if (drow[dc.ColumnName] != null)
                                                        if (drow[dc.ColumnName] != DBNull.Value)
                                                            if (drow[dc.ColumnName].ToString().Trim() != "")
                                                            {
                                                                if (drow[dc.ColumnName].ToString().Trim() != "")
                                                                {
                                                                    // The key column is left alone: it already matches
                                                                    // after trimming, and rewriting it could only change
                                                                    // whitespace.
                                                                    if (dc.ColumnName != FieldCheck)
                                                                    {
                                                                        if (dc.DataType == typeof(string))
                                                                        {
                                                                            // Writing only when the text differs keeps RowState
                                                                            // meaningful. A stored "Full time" and a cell "Full
                                                                            // time " compare equal after trimming, so no write
                                                                            // happens and the row is not reported as updated.
                                                                            if (drTarget[dc.ColumnName].ToString() != drow[dc.ColumnName].ToString().Trim())
                                                                                drTarget[dc.ColumnName] = drow[dc.ColumnName].ToString().Trim();
                                                                        }
                                                                        else if (dc.DataType == typeof(DateTime))
                                                                        {
                                                                            DateTime dt1;
                                                                            // A date that fails to parse leaves the stored date
                                                                            // as it is.
                                                                            if (Convert_Datetime_Form_Text(drow[dc.ColumnName].ToString(), _Separator, out dt1))
                                                                            {
                                                                                // The stored value is converted and compared so that
                                                                                // only a different instant is written.
                                                                                if (Convert.ToDateTime(drTarget[dc.ColumnName]).CompareTo(dt1) != 0)
                                                                                    drTarget[dc.ColumnName] = dt1;
                                                                            }
                                                                        }
                                                                        else if (dc.DataType == typeof(decimal))
                                                                        {
                                                                            decimal dec;
                                                                            if (Convert_Decimal_From_Text(drow[dc.ColumnName].ToString(), out dec))
                                                                            {
                                                                                // Numeric comparison avoids false changes from
                                                                                // formatting. For example, a stored 1000 and a cell
                                                                                // "1000.00" parse to equal decimals and cause no
                                                                                // write.
                                                                                if (Convert.ToDecimal(drTarget[dc.ColumnName]) != dec)
                                                                                    drTarget[dc.ColumnName] = dec;
                                                                            }
                                                                        }
                                                                        else if (dc.DataType == typeof(int))
                                                                        {
                                                                            int interger;
                                                                            if (Convert_Int_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                            {
                                                                                // The int value is written only when it differs from
                                                                                // the stored one, as with the other types.
                                                                                if (Convert.ToInt32(drTarget[dc.ColumnName]) != interger)
                                                                                    drTarget[dc.ColumnName] = interger;
                                                                            }
                                                                        }
                                                                        else if (dc.DataType == typeof(Int16))
                                                                        {
                                                                            Int16 interger;
                                                                            if (Convert_Int16_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                            {
                                                                                // The same compare-before-write rule applies to
                                                                                // Int16 columns.
                                                                                if (Convert.ToInt16(drTarget[dc.ColumnName]) != interger)
                                                                                    drTarget[dc.ColumnName] = interger;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                                        }
                                        #endregion Update giá trị mới hợp lệ

                                        // RowState is Modified only if at least one value above
                                        // was actually written, so only real changes get the value
                                        // of cdb98deaeadb389acb6ab40e420e67d66.
                                        if (drTarget.RowState == DataRowState.Modified)
                                        {
                                            drow["Error"] = cdb98deaeadb389acb6ab40e420e67d66;
                                            drow.EndEdit();
                                        }

                                        // EndEdit ends any edit still open on the target row
                                        // before moving on; a row with no writes stays as it was.
                                        drTarget.EndEdit();
                                        continue;
                                    }
                                }
                            }
                            // Reached only when the key column exists but the key cell is null,
                            // DBNull or blank; such rows get the value of
                            // c75498855dc242eb3854515dd090c43e3.
                            drow["Error"] = c75498855dc242eb3854515dd090c43e3;
                            drow.EndEdit();
                        }
                    }
                }
            }
            // All inserts and updates collected in the loop are handed to UpdateData in a single
            // call, after every source row has been processed.
            contractTypes.UpdateData();
            return true;
        }

        /// <summary>
        /// Same flow as the contract type import, but it targets Dm_Hr_University keyed by the
        /// translated university code column. It also returns true whenever it finishes, and it
        /// needs an Error column in the source.
        /// </summary>
        private bool Import_Dm_Hr_Universitys(DataTable dtSource, bool isUpdateDataValid)
        {
            // Source and university table columns must both be named with this translated text for
            // the key to be found.
            string FieldCheck = Msg.Get(TranslateConsts.UNIVERSITY_CODE);
            Dm_Hr_University contractTypes = new Dm_Hr_University(this.cba4b49730de401a0c4073afab4cecdad, true);
            // The key must be set before any Rows.Find call; existing duplicate or null codes in
            // the loaded table make this assignment fail.
            contractTypes.DataTable.PrimaryKey = new DataColumn[] { contractTypes.DataTable.Columns[FieldCheck] };
            DataTable dt = contractTypes.DataTable;

            foreach (DataRow drow in dtSource.Rows)
            {
                // Deleted source rows are skipped because their field values cannot be read.
                if (drow.RowState != DataRowState.Deleted)
                {
                    if (drow != null)
                    {
                        // Without the code column in the sheet, no university row is inserted,
                        // updated or marked.
                        if (dtSource.Columns.Contains(FieldCheck))
                        {
                            if (drow[FieldCheck] != null)
                            {
                                // Empty or whitespace-only codes go to the invalid-key marking at
                                // the end of the row's block.
                                if (drow[FieldCheck] != DBNull.Value && drow[FieldCheck].ToString().Trim().Length > 0)
                                {
                                    // Lookup uses the trimmed code, so surrounding spaces in the
                                    // cell do not prevent a match.
                                    DataRow drTarget = contractTypes.DataTable.Rows.Find(new object[] { drow[FieldCheck].ToString().Trim() });

                                    if (drTarget == null)
                                    {
                                        // An unknown code produces a new university row filled
                                        // from source columns of the same name.
                                        DataRow drNew = contractTypes.AddNew();

                                        foreach (DataColumn dc in contractTypes.DataTable.Columns)
                                        {
                                            try
                                            {
                                                if (dtSource.Columns.Contains(dc.ColumnName))
                                                {
                                                    if (drow[dc.ColumnName] != null)
                                                        if (drow[dc.ColumnName] != DBNull.Value)
                                                            if (drow[dc.ColumnName].ToString().Trim() != "")
                                                            {
                                                                if (drow[dc.ColumnName].ToString().Trim() != "")
                                                                {
                                                                    // As in the contract type import, only string,
                                                                    // DateTime, decimal, int and Int16 columns take
                                                                    // values; unparsable text leaves the column at its
                                                                    // default.
                                                                    if (dc.DataType == typeof(string))
                                                                    {
                                                                        drNew[dc.ColumnName] = drow[dc.ColumnName].ToString().Trim();
                                                                    }
                                                                    else if (dc.DataType == typeof(DateTime))
                                                                    {
                                                                        DateTime dt1;
                                                                        // Dates are parsed with _Separator; a failed parse
                                                                        // does not stop the row from being inserted.
                                                                        if (Convert_Datetime_Form_Text(drow[dc.ColumnName].ToString(), _Separator, out dt1))
                                                                        { drNew[dc.ColumnName] = dt1; }
                                                                    }
                                                                    else if (dc.DataType == typeof(decimal))
                                                                    {
                                                                        decimal dec;
                                                                        if (Convert_Decimal_From_Text(drow[dc.ColumnName].ToString(), out dec))
                                                                        {
                                                                            drNew[dc.ColumnName] = dec;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType == typeof(int))
                                                                    {
                                                                        int interger;
                                                                        if (Convert_Int_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                        {
                                                                            drNew[dc.ColumnName] = interger;
                                                                        }
                                                                    }
                                                                    else if (dc.DataType == typeof(Int16))
                                                                    {
                                                                        Int16 interger;
                                                                        if (Convert_Int16_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                        {
                                                                            drNew[dc.ColumnName] = interger;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // An exception here ends the import before
                                                // UpdateData runs.
                                                throw ex;
                                            }
                                        }

                                        // Marks the source row as one that produced a new
                                        // university row.
                                        drow["Error"] = c8b6174dd16ae7d2dc24d3c95b5222130;

                                        // Commits the marker on the source row; continue skips the
                                        // invalid-key marker.
                                        drow.EndEdit();
                                        continue;
                                    }
                                    else
                                    {//trường hợp trùng key
                                        // When updates are off, an existing code is skipped and
                                        // its row gets no marker.
                                        if (!isUpdateDataValid)
                                            continue;

                                        #region Update giá trị mới hợp lệ

                                        foreach (DataColumn dc in contractTypes.DataTable.Columns)
                                        {
                                            try
                                            {
                                                if (dtSource.Columns.Contains(dc.ColumnName))
                                                {
                                                    if (drow[dc.ColumnName] != null)
                                                        if (drow[dc.ColumnName] != DBNull.Value)
                                                            if (drow[dc.ColumnName].ToString().Trim() != "")
                                                            {
                                                                if (drow[dc.ColumnName].ToString().Trim() != "")
                                                                {
                                                                    // The code column is excluded from updates because
                                                                    // it already matched after trimming.
                                                                    if (dc.ColumnName != FieldCheck)
                                                                    {
                                                                        if (dc.DataType == typeof(string))
                                                                        {
                                                                            // Compare-before-write stops equal values from
                                                                            // turning the row Modified and being reported as
                                                                            // updated.
                                                                            if (drTarget[dc.ColumnName].ToString() != drow[dc.ColumnName].ToString().Trim())
                                                                                drTarget[dc.ColumnName] = drow[dc.ColumnName].ToString().Trim();
                                                                        }
                                                                        else if (dc.DataType == typeof(DateTime))
                                                                        {
                                                                            DateTime dt1;
                                                                            if (Convert_Datetime_Form_Text(drow[dc.ColumnName].ToString(), _Separator, out dt1))
                                                                            {
                                                                                // Only a date that differs from the stored one is
                                                                                // written back.
                                                                                if (Convert.ToDateTime(drTarget[dc.ColumnName]).CompareTo(dt1) != 0)
                                                                                    drTarget[dc.ColumnName] = dt1;
                                                                            }
                                                                        }
                                                                        else if (dc.DataType == typeof(decimal))
                                                                        {
                                                                            decimal dec;
                                                                            if (Convert_Decimal_From_Text(drow[dc.ColumnName].ToString(), out dec))
                                                                            {
                                                                                // Decimal values are compared numerically, so a
                                                                                // different text form of the same number causes no
                                                                                // write.
                                                                                if (Convert.ToDecimal(drTarget[dc.ColumnName]) != dec)
                                                                                    drTarget[dc.ColumnName] = dec;
                                                                            }
                                                                        }
                                                                        else if (dc.DataType == typeof(int))
                                                                        {
                                                                            int interger;
                                                                            if (Convert_Int_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                            {
                                                                                if (Convert.ToInt32(drTarget[dc.ColumnName]) != interger)
                                                                                    drTarget[dc.ColumnName] = interger;
                                                                            }
                                                                        }
                                                                        else if (dc.DataType == typeof(Int16))
                                                                        {
                                                                            Int16 interger;
                                                                            if (Convert_Int16_From_Text(drow[dc.ColumnName].ToString(), out interger))
                                                                            {
                                                                                if (Convert.ToInt16(drTarget[dc.ColumnName]) != interger)
                                                                                    drTarget[dc.ColumnName] = interger;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                throw ex;
                                            }
                                        }
                                        #endregion Update giá trị mới hợp lệ

                                        // Only a university row that actually received a different
                                        // value is reported as updated on the source row.
                                        if (drTarget.RowState == DataRowState.Modified)
                                        {
                                            drow["Error"] = cdb98deaeadb389acb6ab40e420e67d66;
                                            drow.EndEdit();
                                        }

                                        // Ends any open edit on the existing university row before
                                        // the next source row.
                                        drTarget.EndEdit();
                                        continue;
                                    }
                                }
                            }
                            // A blank code in an existing code column marks the source row with
                            // the invalid-key value.
                            drow["Error"] = c75498855dc242eb3854515dd090c43e3;
                            drow.EndEdit();
                        }
                    }
                }
            }
            // Inserts and updates reach UpdateData together, once the whole sheet has been walked.
            contractTypes.UpdateData();
            return true;
        }
        
    }
}
