/*
 * Imports rows from a spreadsheet-derived DataTable into two HR lookup tables, employee levels and
 * careers, with one method for each table that follow the same steps. Each method loads the target
 * business object and keys its DataTable on the ID column so rows can be looked up. It then walks
 * the source rows: a blank or missing ID marks the row as an error, an unknown ID creates a new
 * target row from the matching non-blank cells, and a known ID has its differing cells updated
 * only when ai_add_new is true. The outcome for each source row is written back into its
 * STAtus.STATUS_COL cell, so the source table doubles as the result report. All changes go through
 * a single UpdateData call after every row has been visited.
 */
using System;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Imports employee levels keyed by Employee_Level_ID. dtsource must have the
        /// STAtus.STATUS_COL column, because each processed row gets its status written there and
        /// the DataRow string indexer throws ArgumentException for an unknown column. ai_add_new
        /// has no effect on inserts, since unknown IDs are always inserted; the flag only decides
        /// whether rows whose ID already exists are updated.
        /// </summary>
        private bool Import_Dm_Employee_Level(System.Data.DataTable dtsource,bool ai_add_new)
        {
            // The key column name is the same in the source and the target table, so the sheet
            // must use this exact header for any row to be imported.
            string ColumnKeyPrimary = "Employee_Level_ID";

            // The same obj instance supplies the DataTable that is searched and edited, the AddNew
            // call for new rows and the final UpdateData call, so it has to be kept for the whole
            // import.
            var obj = new GARRERIA.ShareBusiness.HR.Dm_Employee_Level(this.mpGarreriaMain,true);
            System.Data.DataTable dt = obj.DataTable;
            // A single-column primary key is what lets Rows.Find locate an existing level by ID.
            // DataTable refuses the key if the loaded rows already hold duplicate or null IDs, so
            // data like that fails here, before any source row is touched.
            dt.PrimaryKey= new System.Data.DataColumn[1] { obj.DataTable.Columns[ColumnKeyPrimary] };

            foreach (System.Data.DataRow dr in dtsource.Rows)
            {
                // ADO.NET throws DeletedRowInaccessibleException when the fields of a deleted row
                // are read, so these rows are skipped and get no status at all.
                if (dr.RowState == System.Data.DataRowState.Deleted)
                {
                    continue;
                }
                if (dr != null)
                {
                    // If the sheet has no key column at all, none of the nested checks pass and
                    // every row falls through to the error status below.
                    if (dtsource.Columns.Contains(ColumnKeyPrimary))
                    {
                        if (dr[ColumnKeyPrimary] != null)
                        {
                            if (dr[ColumnKeyPrimary] != System.DBNull.Value)
                            {
                                // Whitespace-only IDs count as missing. For example, "   " trims
                                // to length 0 and is reported as an error, while " L01 " is looked
                                // up as "L01".
                                if (dr[ColumnKeyPrimary].ToString().Trim().Length > 0)
                                {
                                    System.Data.DataRow row_new=null;
                                    // Find searches the key set above with the trimmed ID and
                                    // returns null when nothing matches; otherwise it returns the
                                    // existing target row, which the update branch edits in place.
                                    var condition = obj.DataTable.Rows.Find(new object[] { dr[ColumnKeyPrimary].ToString().Trim() });
                                    if (condition== null)
                                    {
                                        // The new row is filled only from source columns whose
                                        // names match target columns. Target columns that the
                                        // sheet lacks keep whatever AddNew gave them.
                                        row_new = obj.AddNew();
                                        foreach (System.Data.DataColumn dc in obj.DataTable.Columns)
                                        {
                                            // Columns are matched by name, so sheet columns that
                                            // the target does not have, such as the status column,
                                            // are ignored.
                                            if(dtsource.Columns.Contains(dc.ColumnName))
                                            {
                                                if (dr[dc.ColumnName] != null)
                                                {
                                                    if (dr[dc.ColumnName] != System.DBNull.Value)
                                                    {
                                                        // Blank cells are skipped rather than written, so an
                                                        // empty cell never puts an empty string into a
                                                        // column or fails a numeric conversion.
                                                        if (!("".Equals(dr[dc.ColumnName].ToString().Trim())))
                                                        {
                                                            if ("".Equals(dr[dc.ColumnName].ToString().Trim()))
                                                            {
                                                                
                                                            }
                                                            else
                                                            {
                                                                // The conversion follows the target column type.
                                                                // Only String, DateTime, Decimal, Int32 and Int16
                                                                // columns are handled; a target column of any other
                                                                // type stays unfilled even when the sheet has a
                                                                // value for it.
                                                                if (System.Type.GetType("System.String").Equals(dc.DataType))
                                                                {
                                                                    // Strings are stored trimmed, and this includes the
                                                                    // key column, so the stored ID equals the trimmed
                                                                    // value used by Find.
                                                                    row_new[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                                                }
                                                                else if (System.Type.GetType("System.DateTime").Equals(dc.DataType))
                                                                {
                                                                    System.DateTime ln_temp;
                                                                    // Dates are parsed from the cell text with '/' as
                                                                    // the separator. When the helper returns false, the
                                                                    // column is left unset and the row is still reported
                                                                    // as successful.
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Datetime_Form_Text(dr[dc.ColumnName].ToString(), '/', out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                                else if (System.Type.GetType("System.Decimal").Equals(dc.DataType))
                                                                {
                                                                    decimal ln_temp;
                                                                    // A cell that fails numeric conversion is dropped in
                                                                    // the same way, with no error recorded for that
                                                                    // column.
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                                else if (System.Type.GetType("System.Int32").Equals(dc.DataType))
                                                                {
                                                                    int ln_temp;
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                                else if (System.Type.GetType("System.Int16").Equals(dc.DataType))
                                                                {
                                                                    Int16 ln_temp;
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                            }
                                                             
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // SUCCSSFUL_CONSTANTS is set once the row has been built,
                                        // however many cells actually converted. EndEdit commits
                                        // the status change on the source row.
                                        dr[STAtus.STATUS_COL] = SUCCSSFUL_CONSTANTS;
                                        dr.EndEdit();

                                    }
                                    else
                                    {
                                        // When ai_add_new is false, an existing ID is left
                                        // untouched and the source row keeps its previous status.
                                        // It still reaches the continue below, so it is not marked
                                        // as an error.
                                        if (ai_add_new)
                                        {
                                            foreach (System.Data.DataColumn dc in obj.DataTable.Columns)
                                            {
                                                if (dtsource.Columns.Contains(dc.ColumnName))
                                                {
                                                    if (dr[dc.ColumnName] != null)
                                                    {
                                                        if (dr[dc.ColumnName] != System.DBNull.Value)
                                                        {
                                                            if (!("".Equals(dr[dc.ColumnName].ToString().Trim())))
                                                            {
                                                                // The key is excluded from updates because it is the
                                                                // value that was just used to find this row.
                                                                if (dc.ColumnName!= ColumnKeyPrimary)
                                                                {
                                                                    if (System.Type.GetType("System.String").Equals(dc.DataType))
                                                                    {
                                                                        // Each write is guarded by an inequality test, so a
                                                                        // row whose sheet values all match stays Unchanged,
                                                                        // and the RowState check after the loop reports only
                                                                        // real changes. The string test is ordinal and
                                                                        // case-sensitive, and a DBNull stored value reads as
                                                                        // "". Stored "Senior" against sheet " Senior " is
                                                                        // equal after trimming, but "senior" replaces it.
                                                                        if (!(condition[dc.ColumnName].ToString() == dr[dc.ColumnName].ToString().Trim()))
                                                                        {
                                                                            condition[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                                                        }
                                                                        
                                                                    }
                                                                    else if (System.Type.GetType("System.DateTime").Equals(dc.DataType))
                                                                    {
                                                                        System.DateTime ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Datetime_Form_Text(dr[dc.ColumnName].ToString(), '/', out ln_temp))
                                                                        {
                                                                            // The DBNull test comes first because
                                                                            // Convert.ToDateTime throws InvalidCastException on
                                                                            // DBNull; the || stops there, so a null stored date
                                                                            // is simply overwritten. CompareTo compares full
                                                                            // ticks, so a stored value with a time of day
                                                                            // differs from a parsed value at midnight and is
                                                                            // replaced.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToDateTime(condition[dc.ColumnName]).CompareTo(ln_temp)!=0)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (System.Type.GetType("System.Decimal").Equals(dc.DataType))
                                                                    {
                                                                        decimal ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                        {
                                                                            // Decimal inequality compares by value and not by
                                                                            // scale. If the stored value is 1.50 and the helper
                                                                            // yields 1.5, they are equal and nothing is written.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToDecimal(condition[dc.ColumnName]) != ln_temp)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (System.Type.GetType("System.Int32").Equals(dc.DataType))
                                                                    {
                                                                        int ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                        {
                                                                            // The guard checks DBNull first, as in the date
                                                                            // case, because Convert.ToInt32 would throw on a
                                                                            // DBNull stored value.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToInt32(condition[dc.ColumnName])!=ln_temp)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (System.Type.GetType("System.Int16").Equals(dc.DataType))
                                                                    {
                                                                        Int16 ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                        {
                                                                            // Int16 columns follow the same pattern, with the
                                                                            // parsed value compared as Int16 against the stored
                                                                            // one.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToInt16(condition[dc.ColumnName])!= ln_temp)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            // RowState reflects every edit made since loading. So
                                            // a row already changed by an earlier sheet row with
                                            // the same ID also reports an update here, while a row
                                            // with no differing cells leaves the source status
                                            // unwritten.
                                            if (condition.RowState==System.Data.DataRowState.Modified)
                                            {
                                                dr[STAtus.STATUS_COL] = SUCCSSFUL_UPDATE_CONSTANTS;
                                                dr.EndEdit();
                                            }

                                            // Any pending edit on the target row is closed before
                                            // the next source row is read.
                                            condition.EndEdit();
                                        }



                                    }
                                    
                                    // Every row with a usable ID leaves the loop body here, so
                                    // only rows that fail one of the key checks reach the error
                                    // status below.
                                    continue;
                                }
                                
                            }
                        }
                    }
                    // This status is reached when the key column is missing or the ID cell is
                    // null, DBNull or blank.
                    dr[STAtus.STATUS_COL] = STATUS_ERROR_COLNOTSEXIST;
                    dr.EndEdit();
                }
            }
            // UpdateData runs only once, after all source rows are processed, so every status cell
            // in dtsource is already set before it runs. If it throws, the method does not return.
            obj.UpdateData();

            // This is the only return path, so the result carries no per-row outcome; callers have
            // to read STAtus.STATUS_COL in dtsource for that.
            return true;
        }
        /// <summary>
        /// Imports careers keyed by Hr_Career_ID into Dm_Hr_Career. It uses the same steps, status
        /// values and ai_add_new rule as Import_Dm_Employee_Level, and has the same requirement
        /// that dtsource carry the status column.
        /// </summary>
        private bool Import_Dm_Hr_Career(System.Data.DataTable dtsource, bool ai_add_new)
        {
            // The sheet must have a column with exactly this name. Otherwise every career row is
            // reported with the error status.
            string ColumnKeyPrimary = "Hr_Career_ID";

            var obj = new GARRERIA.ShareBusiness.HR.Dm_Hr_Career(this.mpGarreriaMain, true);
            System.Data.DataTable dt = obj.DataTable;
            // Keying the career table on its ID is required before Rows.Find can be used, and it
            // fails up front if the loaded careers contain duplicate or null IDs.
            dt.PrimaryKey = new System.Data.DataColumn[1] { obj.DataTable.Columns[ColumnKeyPrimary] };

            foreach (System.Data.DataRow dr in dtsource.Rows)
            {
                // Deleted source rows are passed over without a status, since their fields cannot
                // be read.
                if (dr.RowState == System.Data.DataRowState.Deleted)
                {
                    continue;
                }
                if (dr!=null)
                {
                    // The column check is repeated for each row, but its result is the same for
                    // all of them: a sheet without Hr_Career_ID sends every row to the error
                    // status.
                    if (dtsource.Columns.Contains(ColumnKeyPrimary))
                    {
                        if (dr[ColumnKeyPrimary]!=null)
                        {
                            if (dr[ColumnKeyPrimary]!=System.DBNull.Value)
                            {
                                if (dr[ColumnKeyPrimary].ToString().Trim().Length>0)
                                {
                                    System.Data.DataRow row_new = null;
                                    // The lookup uses the trimmed ID, so " C7 " in the sheet
                                    // matches a stored "C7".
                                    var condition = obj.DataTable.Rows.Find(new object[] { dr[ColumnKeyPrimary].ToString().Trim() });
                                    if (condition == null)
                                    {
                                        // When the ID is unknown, a new career row is always
                                        // created here, whatever ai_add_new is.
                                        row_new = obj.AddNew();
                                        foreach (System.Data.DataColumn dc in obj.DataTable.Columns)
                                        {
                                            if (dtsource.Columns.Contains(dc.ColumnName))
                                            {
                                                if (dr[dc.ColumnName] != null)
                                                {
                                                    if (dr[dc.ColumnName] != System.DBNull.Value)
                                                    {
                                                        // Null, DBNull and blank cells are all skipped, so
                                                        // only cells with visible content reach the new row.
                                                        if (!("".Equals(dr[dc.ColumnName].ToString().Trim())))
                                                        {
                                                            if ("".Equals(dr[dc.ColumnName].ToString().Trim()))
                                                            {

                                                            }
                                                            else
                                                            {
                                                                // The target column type picks the conversion.
                                                                // Columns whose type is not one of the five handled
                                                                // here are never filled from the sheet.
                                                                if (System.Type.GetType("System.String").Equals(dc.DataType))
                                                                {
                                                                    row_new[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                                                }
                                                                else if (System.Type.GetType("System.DateTime").Equals(dc.DataType))
                                                                {
                                                                    System.DateTime ln_temp;
                                                                    // An unparseable date leaves the column at its
                                                                    // default and does not change the success status.
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Datetime_Form_Text(dr[dc.ColumnName].ToString(), '/', out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                                else if (System.Type.GetType("System.Decimal").Equals(dc.DataType))
                                                                {
                                                                    decimal ln_temp;
                                                                    // The decimal text goes through the shared helper; a
                                                                    // false result means the cell is ignored.
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                                else if (System.Type.GetType("System.Int32").Equals(dc.DataType))
                                                                {
                                                                    int ln_temp;
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                                else if (System.Type.GetType("System.Int16").Equals(dc.DataType))
                                                                {
                                                                    Int16 ln_temp;
                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                    {
                                                                        row_new[dc.ColumnName] = ln_temp;
                                                                    }
                                                                }
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // The career row counts as successful once it is added,
                                        // even if some of its cells could not be converted.
                                        dr[STAtus.STATUS_COL] = SUCCSSFUL_CONSTANTS;
                                        dr.EndEdit();

                                    }
                                    else
                                    {
                                        // Updates to an existing career happen only when the flag
                                        // is true; otherwise the existing row and the source
                                        // status are both left as they were.
                                        if (ai_add_new)
                                        {
                                            foreach (System.Data.DataColumn dc in obj.DataTable.Columns)
                                            {
                                                if (dtsource.Columns.Contains(dc.ColumnName))
                                                {
                                                    if (dr[dc.ColumnName] != null)
                                                    {
                                                        if (dr[dc.ColumnName] != System.DBNull.Value)
                                                        {
                                                            if (!("".Equals(dr[dc.ColumnName].ToString().Trim())))
                                                            {
                                                                // The ID column is never rewritten, which keeps the
                                                                // row found by Find under the same key.
                                                                if (dc.ColumnName != ColumnKeyPrimary)
                                                                {
                                                                    if (System.Type.GetType("System.String").Equals(dc.DataType))
                                                                    {
                                                                        // Comparing before writing stops identical values
                                                                        // from flipping the row to Modified. A DBNull stored
                                                                        // value compares as "", so any non-blank sheet text
                                                                        // replaces it.
                                                                        if (!(condition[dc.ColumnName].ToString() == dr[dc.ColumnName].ToString().Trim()))
                                                                        {
                                                                            condition[dc.ColumnName] = dr[dc.ColumnName].ToString().Trim();
                                                                        }

                                                                    }
                                                                    else if (System.Type.GetType("System.DateTime").Equals(dc.DataType))
                                                                    {
                                                                        System.DateTime ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Datetime_Form_Text(dr[dc.ColumnName].ToString(), '/', out ln_temp))
                                                                        {
                                                                            // The DBNull check protects Convert.ToDateTime from
                                                                            // throwing. A stored date that differs in any tick
                                                                            // from the parsed one is overwritten.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToDateTime(condition[dc.ColumnName]).CompareTo(ln_temp) != 0)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (System.Type.GetType("System.Decimal").Equals(dc.DataType))
                                                                    {
                                                                        decimal ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                        {
                                                                            // Values equal in amount, such as 2.0 and 2.00,
                                                                            // count as unchanged and are not rewritten.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToDecimal(condition[dc.ColumnName]) != ln_temp)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (System.Type.GetType("System.Int32").Equals(dc.DataType))
                                                                    {
                                                                        int ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                        {
                                                                            // A stored DBNull is always replaced by a parsed
                                                                            // integer, while an equal stored integer is left
                                                                            // alone.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToInt32(condition[dc.ColumnName]) != ln_temp)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                    else if (System.Type.GetType("System.Int16").Equals(dc.DataType))
                                                                    {
                                                                        Int16 ln_temp;
                                                                        if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(dr[dc.ColumnName].ToString(), out ln_temp))
                                                                        {
                                                                            // Short values use the same rule: a parsed value
                                                                            // that differs from the stored one, or meets a null,
                                                                            // is written.
                                                                            if (condition[dc.ColumnName] == System.DBNull.Value || System.Convert.ToInt16(condition[dc.ColumnName]) != ln_temp)
                                                                            {
                                                                                condition[dc.ColumnName] = ln_temp;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            // An update status is written only when RowState shows
                                            // a change since loading. A career already modified by
                                            // an earlier sheet row with the same ID is reported as
                                            // updated again.
                                            if (condition.RowState == System.Data.DataRowState.Modified)
                                            {
                                                dr[STAtus.STATUS_COL] = SUCCSSFUL_UPDATE_CONSTANTS;
                                                dr.EndEdit();
                                            }

                                            // The target row's edit is closed here whether or not
                                            // anything changed.
                                            condition.EndEdit();
                                        }



                                    }

                                    // Skipping the error assignment below is what separates rows
                                    // with a usable ID from those without one.
                                    continue;

                                }
                            }
                        }
                    }
                    // Rows whose key column is missing, null, DBNull or blank end up here with the
                    // error status.
                    dr[STAtus.STATUS_COL] = STATUS_ERROR_COLNOTSEXIST;
                    dr.EndEdit();
                }
            }
            // Every career insert and update is handed to UpdateData in a single call, after the
            // source statuses have been set.
            obj.UpdateData();

            // The method returns true whenever UpdateData returns normally; per-row results exist
            // only in the status column of dtsource.
            return true;
        }

    }
}
