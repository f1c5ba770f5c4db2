/*
 * Merges rows from a spreadsheet DataTable into target tables keyed by Organization_Code, matching
 * each sheet row to a stored row by its trimmed code. A coded sheet row either becomes a new
 * target row filled from its non-empty cells, or, when the flag allows, overwrites only the
 * non-empty fields that differ on the matching row. Rows without a code are marked and skipped.
 * Progress is written back into the sheet through an Import_Status column, which dt must therefore
 * contain. Both methods follow this path; they differ in the business object they fill, its
 * constructor flag, and the second clearing its target first.
 */
using System;
using System.Data;
using GARRERIA.Base;
using GARRERIA.Base.Systems;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Writes every live sheet row into a Dm_Organization object and saves it once at the end.
        /// Any exception while copying cells leaves the method before UpdateData, so nothing from
        /// this batch is saved here, although Import_Status values already set on earlier sheet
        /// rows stay in dt. tmpUpdateNotEmptyFields decides whether codes that already exist are
        /// updated or left alone.
        /// </summary>
        private bool ImportData(DataTable dt, bool tmpUpdateNotEmptyFields)
        {
            // The key column is looked up by this name in both dt and the target table, so both
            // must use exactly this spelling.
            string md_Organization_Code_ColumnName = "Organization_Code";

            // The second constructor argument is intToBoolean(1) here and intToBoolean(0) in
            // ImportData_HR_Organization; the first argument is the same class member in both.
            GARRERIA.Base.Business.Dm_Organization md_data = new GARRERIA.Base.Business.Dm_Organization(cba4b49730de401a0c4073afab4cecdad, Constants.intToBoolean(1));
            // Rows.Find needs a primary key on the target table. Setting the key also makes the
            // table require unique, non-null codes, so this line throws if the loaded data breaks
            // that.
            md_data.DataTable.PrimaryKey = new DataColumn[] { md_data.DataTable.Columns[md_Organization_Code_ColumnName] };

            foreach (DataRow dtrow in dt.Rows)
            {
                // A deleted row's current values cannot be read, so such rows are passed over and
                // get no status.
                if (dtrow.RowState != DataRowState.Deleted)
                {
                    DataRow mdRowDataResult;
                    DataRow mdRowData;
                    // A row qualifies only if the sheet has the key column and the cell holds text
                    // that is not blank after trimming. For example, a cell of "   " falls to the
                    // else branch and is marked with c75498855dc242eb3854515dd090c43e3.
                    if (dtrow != null && dt.Columns.Contains(md_Organization_Code_ColumnName) && dtrow[md_Organization_Code_ColumnName] != null && dtrow[md_Organization_Code_ColumnName] != DBNull.Value && dtrow[md_Organization_Code_ColumnName].ToString().Trim().Length > 0)
                    {
                        // The code is trimmed before the lookup, so a sheet cell " D01 " matches a
                        // stored key "D01".
                        mdRowDataResult = md_data.DataTable.Rows.Find(new object[] { dtrow[md_Organization_Code_ColumnName].ToString().Trim() });

                        if (mdRowDataResult == null)
                        {
                            mdRowData = md_data.AddNew();
                            // The loop walks the target's columns, not the sheet's. Sheet columns
                            // with no matching target column are ignored, and target columns that
                            // are missing from the sheet or blank in this row keep whatever AddNew
                            // gave them.
                            foreach (DataColumn dtCol in md_data.DataTable.Columns)
                            {
                                try
                                {

                                    if (dt.Columns.Contains(dtCol.ColumnName))
                                    {
                                        // Empty, DBNull and whitespace-only cells are skipped, so
                                        // they never overwrite a default on the new row.
                                        if (dtrow[dtCol.ColumnName] != null && dtrow[dtCol.ColumnName] != DBNull.Value && !dtrow[dtCol.ColumnName].ToString().Trim().Equals(""))
                                        {
                                            if (dtrow[dtCol.ColumnName].ToString().Trim() != "")
                                            {
                                                // Only String, DateTime, Decimal, Int32 and Int16
                                                // columns are copied. A target column of any other
                                                // type, such as Boolean or Int64, is never filled
                                                // from the sheet.
                                                if (dtCol.DataType == Type.GetType("System.String"))
                                                {
                                                    // Strings are stored trimmed, so "  Sales  " becomes
                                                    // "Sales".
                                                    mdRowData[dtCol.ColumnName] = dtrow[dtCol.ColumnName].ToString().Trim();
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.DateTime"))
                                                {
                                                    // The raw, untrimmed cell text goes to the converter
                                                    // with '/' as the separator. The out targets here
                                                    // and below are class members shared by both
                                                    // methods, so each call overwrites the last value. A
                                                    // failed conversion leaves the column as it was.
                                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(dtrow[dtCol.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                    }
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.Decimal"))
                                                {
                                                    // Decimal cells that Convert_Decimal_From_Text
                                                    // rejects are dropped without failing the row; the
                                                    // same holds for the integer branches below.
                                                    if (Import_Excel_Base.Convert_Decimal_From_Text(dtrow[dtCol.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                    }
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.Int32"))
                                                {
                                                    if (Import_Excel_Base.Convert_Int_From_Text(dtrow[dtCol.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                    }
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.Int16"))
                                                {
                                                    if (Import_Excel_Base.Convert_Int16_From_Text(dtrow[dtCol.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any error while reading or converting a cell leaves the
                                    // whole method, skipping the remaining rows and the final
                                    // UpdateData.
                                    throw ex;
                                }
                            }
                            // The status is written only after every column is filled, so a row
                            // that threw partway never receives it.
                            dtrow["Import_Status"] = c8b6174dd16ae7d2dc24d3c95b5222130;
                            // EndEdit commits any pending edit on the sheet row; it has no effect
                            // when the row is not in edit mode.
                            dtrow.EndEdit();
                        }
                        else
                        {
                            // With the flag false, an existing code is left untouched and its
                            // sheet row keeps whatever Import_Status it already had.
                            if (tmpUpdateNotEmptyFields == true)
                            {
                                // This is the same column walk as the insert branch, but each
                                // value is compared with the stored one and assigned only if it
                                // differs. A field that already matches is never assigned, so it
                                // cannot by itself turn the row Modified.
                                foreach (DataColumn dtCol in md_data.DataTable.Columns)
                                {
                                    try
                                    {
                                        if (dt.Columns.Contains(dtCol.ColumnName))
                                        {
                                            if (dtrow[dtCol.ColumnName] != null && dtrow[dtCol.ColumnName] != DBNull.Value && !dtrow[dtCol.ColumnName].ToString().Trim().Equals(""))
                                            {
                                                // The key column is never rewritten, since the row
                                                // was found by it.
                                                if (dtrow[dtCol.ColumnName].ToString().Trim() != "" && dtCol.ColumnName != md_Organization_Code_ColumnName)
                                                {
                                                    if (dtCol.DataType == Type.GetType("System.String"))
                                                    {
                                                        // The stored value is compared untrimmed against the
                                                        // trimmed cell. Stored " ABC" and cell "ABC "
                                                        // differ, so the field is rewritten to "ABC". A
                                                        // stored DBNull reads as "" and therefore always
                                                        // differs from a non-blank cell.
                                                        if (!mdRowDataResult[dtCol.ColumnName].ToString().Equals(dtrow[dtCol.ColumnName].ToString().Trim()))
                                                        {
                                                            mdRowDataResult[dtCol.ColumnName] = dtrow[dtCol.ColumnName].ToString().Trim();
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.DateTime"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(dtrow[dtCol.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                        {
                                                            // A stored DBNull always takes the parsed date.
                                                            // Otherwise CompareTo checks the full DateTime,
                                                            // including time of day, so a different time alone
                                                            // causes an update.
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToDateTime(mdRowDataResult[dtCol.ColumnName]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                            }
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.Decimal"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Decimal_From_Text(dtrow[dtCol.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                        {
                                                            // Decimals compare by value, so stored 12.50 and
                                                            // parsed 12.5 are equal and nothing is written.
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToDecimal(mdRowDataResult[dtCol.ColumnName]) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                            }
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.Int32"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Int_From_Text(dtrow[dtCol.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                        {
                                                            // As with decimals, only a stored DBNull or a
                                                            // different number causes a write.
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToInt32(mdRowDataResult[dtCol.ColumnName]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                            }
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.Int16"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Int16_From_Text(dtrow[dtCol.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                        {
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToInt16(mdRowDataResult[dtCol.ColumnName]) != c212db79137bbc2a90b81c555a919d1c8)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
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
                                // The status depends on the target row's state, not on this pass
                                // alone. If an earlier sheet row with the same code already
                                // changed it, a later duplicate row is also marked even when it
                                // changed nothing.
                                if (mdRowDataResult.RowState == DataRowState.Modified)
                                {
                                    dtrow["Import_Status"] = cdb98deaeadb389acb6ab40e420e67d66;
                                    dtrow.EndEdit();
                                }
                                // EndEdit on the target row commits pending edits whether or not
                                // anything changed.
                                mdRowDataResult.EndEdit();

                            }
                        }


                    }
                    else
                    {
                        // Rows without a usable code, or every row when the sheet lacks the
                        // Organization_Code column, get this status and are not written to the
                        // target.
                        dtrow["Import_Status"] = c75498855dc242eb3854515dd090c43e3;
                        dtrow.EndEdit();
                    }
                }
            }
            // All inserts and updates are saved in one call after the loop; this is never reached
            // if an earlier step threw.
            md_data.UpdateData();
            return true;
        }
        /// <summary>
        /// Applies the same per-row logic as ImportData, writing into a
        /// Dm_Pr_Hr_Organization_Import object built with intToBoolean(0) after first clearing that
        /// target. Like ImportData, it returns true on every path that completes.
        /// </summary>
        private bool ImportData_HR_Organization(DataTable dt, bool tmpUpdateNotEmptyFields)
        {
            string md_Organization_Code_ColumnName = "Organization_Code";

            GARRERIA.ShareBusiness.HR.Dm_Pr_Hr_Organization_Import md_data = new GARRERIA.ShareBusiness.HR.Dm_Pr_Hr_Organization_Import(cba4b49730de401a0c4073afab4cecdad, Constants.intToBoolean(0));
            // The key is set before the clear, so if the loaded codes break the unique key, this
            // throws and nothing is deleted.
            md_data.DataTable.PrimaryKey = new DataColumn[] { md_data.DataTable.Columns[md_Organization_Code_ColumnName] };
            // The target is cleared through DeleteAll, and that is saved through UpdateData before
            // any sheet row is read. The sheet is then merged into whatever those calls leave,
            // rather than into the rows the constructor loaded.
            md_data.DeleteAll();
            md_data.UpdateData();
            foreach (DataRow dtrow in dt.Rows)
            {
                if (dtrow.RowState != DataRowState.Deleted)
                {
                    DataRow mdRowDataResult;
                    DataRow mdRowData;
                    if (dtrow != null && dt.Columns.Contains(md_Organization_Code_ColumnName) && dtrow[md_Organization_Code_ColumnName] != null && dtrow[md_Organization_Code_ColumnName] != DBNull.Value && dtrow[md_Organization_Code_ColumnName].ToString().Trim().Length > 0)
                    {
                        // This lookup runs against the table as it stands after the clear, with
                        // the same trimmed code as in ImportData.
                        mdRowDataResult = md_data.DataTable.Rows.Find(new object[] { dtrow[md_Organization_Code_ColumnName].ToString().Trim() });

                        if (mdRowDataResult == null)
                        {
                            mdRowData = md_data.AddNew();
                            // The copy rules match ImportData: only target columns are considered,
                            // blank cells are skipped, and only the five handled types are filled.
                            foreach (DataColumn dtCol in md_data.DataTable.Columns)
                            {
                                try
                                {

                                    if (dt.Columns.Contains(dtCol.ColumnName))
                                    {
                                        if (dtrow[dtCol.ColumnName] != null && dtrow[dtCol.ColumnName] != DBNull.Value && !dtrow[dtCol.ColumnName].ToString().Trim().Equals(""))
                                        {
                                            if (dtrow[dtCol.ColumnName].ToString().Trim() != "")
                                            {
                                                if (dtCol.DataType == Type.GetType("System.String"))
                                                {
                                                    mdRowData[dtCol.ColumnName] = dtrow[dtCol.ColumnName].ToString().Trim();
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.DateTime"))
                                                {
                                                    // Dates again use '/' and the shared out member, so
                                                    // a failed parse leaves the new row's column at its
                                                    // default.
                                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(dtrow[dtCol.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                    }
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.Decimal"))
                                                {
                                                    if (Import_Excel_Base.Convert_Decimal_From_Text(dtrow[dtCol.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                    }
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.Int32"))
                                                {
                                                    if (Import_Excel_Base.Convert_Int_From_Text(dtrow[dtCol.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                    }
                                                }
                                                else if (dtCol.DataType == Type.GetType("System.Int16"))
                                                {
                                                    if (Import_Excel_Base.Convert_Int16_From_Text(dtrow[dtCol.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                    {
                                                        mdRowData[dtCol.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An exception here comes after the clear was already saved at
                                    // the top, so the target stays cleared while none of the sheet
                                    // rows are saved.
                                    throw ex;
                                }
                            }
                            // New rows get the same status value as in ImportData, set only after
                            // all columns are filled.
                            dtrow["Import_Status"] = c8b6174dd16ae7d2dc24d3c95b5222130;
                            dtrow.EndEdit();
                        }
                        else
                        {
                            // As in ImportData, the flag false leaves a found row and its sheet
                            // status untouched.
                            if (tmpUpdateNotEmptyFields == true)
                            {
                                foreach (DataColumn dtCol in md_data.DataTable.Columns)
                                {
                                    try
                                    {
                                        if (dt.Columns.Contains(dtCol.ColumnName))
                                        {
                                            if (dtrow[dtCol.ColumnName] != null && dtrow[dtCol.ColumnName] != DBNull.Value && !dtrow[dtCol.ColumnName].ToString().Trim().Equals(""))
                                            {
                                                // The key column is again excluded from updates.
                                                if (dtrow[dtCol.ColumnName].ToString().Trim() != "" && dtCol.ColumnName != md_Organization_Code_ColumnName)
                                                {
                                                    if (dtCol.DataType == Type.GetType("System.String"))
                                                    {
                                                        // Strings use the same untrimmed-versus-trimmed
                                                        // comparison as ImportData, so surrounding spaces in
                                                        // the stored value count as a difference.
                                                        if (!mdRowDataResult[dtCol.ColumnName].ToString().Equals(dtrow[dtCol.ColumnName].ToString().Trim()))
                                                        {
                                                            mdRowDataResult[dtCol.ColumnName] = dtrow[dtCol.ColumnName].ToString().Trim();
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.DateTime"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(dtrow[dtCol.ColumnName].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e))
                                                        {
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToDateTime(mdRowDataResult[dtCol.ColumnName]).CompareTo(ce2075305a4c29e4be64b70fe9e26a39e) != 0)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = ce2075305a4c29e4be64b70fe9e26a39e;
                                                            }
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.Decimal"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Decimal_From_Text(dtrow[dtCol.ColumnName].ToString(), out c9800d4b12654aaa66dd8ae3b1e4297a3))
                                                        {
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToDecimal(mdRowDataResult[dtCol.ColumnName]) != c9800d4b12654aaa66dd8ae3b1e4297a3)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = c9800d4b12654aaa66dd8ae3b1e4297a3;
                                                            }
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.Int32"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Int_From_Text(dtrow[dtCol.ColumnName].ToString(), out cdb8f2580d6ec8cb7bc1d25fd206fd853))
                                                        {
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToInt32(mdRowDataResult[dtCol.ColumnName]) != cdb8f2580d6ec8cb7bc1d25fd206fd853)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = cdb8f2580d6ec8cb7bc1d25fd206fd853;
                                                            }
                                                        }
                                                    }
                                                    else if (dtCol.DataType == Type.GetType("System.Int16"))
                                                    {
                                                        if (Import_Excel_Base.Convert_Int16_From_Text(dtrow[dtCol.ColumnName].ToString(), out c212db79137bbc2a90b81c555a919d1c8))
                                                        {
                                                            if (mdRowDataResult[dtCol.ColumnName] == DBNull.Value || Convert.ToInt16(mdRowDataResult[dtCol.ColumnName]) != c212db79137bbc2a90b81c555a919d1c8)
                                                            {
                                                                mdRowDataResult[dtCol.ColumnName] = c212db79137bbc2a90b81c555a919d1c8;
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
                                // As in ImportData, duplicate codes in the sheet can mark a later
                                // row as updated because the target row was already Modified.
                                if (mdRowDataResult.RowState == DataRowState.Modified)
                                {
                                    dtrow["Import_Status"] = cdb98deaeadb389acb6ab40e420e67d66;
                                    dtrow.EndEdit();
                                }
                                mdRowDataResult.EndEdit();

                            }
                        }


                    }
                    else
                    {
                        // Rows without a usable code get the same skip status as in ImportData.
                        dtrow["Import_Status"] = c75498855dc242eb3854515dd090c43e3;
                        dtrow.EndEdit();
                    }
                }
            }
            // This second save writes the rows gathered from the sheet; the save at the top
            // carried only the clear.
            md_data.UpdateData();
            return true;
        }
    }
}
