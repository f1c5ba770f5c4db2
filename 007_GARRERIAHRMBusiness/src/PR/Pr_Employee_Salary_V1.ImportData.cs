/*
 * Merges rows read from an Excel sheet into this salary object's DataTable by updating matching
 * rows or adding new ones, and drains excelData so that afterwards it holds only the rows that
 * were not taken. The first overload branches on the TYPE system variable: one path only updates
 * rows matched by PKEY and the two day columns, the other also adds rows and checks each row's
 * period against Day_Start and Day_End. The second overload either updates rows matched by the
 * template's key fields or adds rows keyed by IdField, then calls UpdateAllColumn. Both record the
 * DataTable's primary key on entry and put it back on their normal exit.
 */
using System;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

using GARRERIA.Base.Systems;
using _EndTime = GARRERIA.Base.Utilities.Functions;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.PR
{
    /// <summary>
    /// Controller class for Pr_Employee_Salary
    /// </summary>
    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Import data from block dm_template_detail to custom in design. 
        /// <param name="excelData">DataTable:</param>
        /// <param name="dm_template_detail">DataTable:</param>
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)
        {
            // Server time rather than the local clock, read once so that every row this call
            // writes through the DA_CODE branch gets the same timestamp.
            DateTime now = _EndTime.GetDateTimeServer(GARRERIAMain);
            List<DataRow> DeleteRows = new List<DataRow>();
            // Saved so the key can be reassigned at the end; this overload does not change the key
            // itself, and the early return on a missing PKEY column skips the restore.
            DataColumn[] old_datatable_primarykey = DataTable.PrimaryKey;
            // Convert.ToBoolean gives false for a null value and throws for a value it cannot read
            // as a boolean, in which case no row is touched.
            bool type = Convert.ToBoolean(GARRERIAMain.SystemVars["TYPE"]);
            if (type)
            {

                // Key and type columns are left as they are on a matched row, so an update never
                // rewrites the columns used to find it.
                string search_index = "PKEY,DAY_START,DAY_END,TYPE";
                // Sorting through a DataView and calling ToTable yields a separate copy, so
                // setting a primary key on it below does not alter this.DataTable's own key.
                DataTable new_save_column = (new DataView(this.DataTable) { Sort = "PKEY DESC" }).ToTable();
                // The lookup values below are passed as PKEY, DAY_START, DAY_END, which must match
                // this key's column order.
                new_save_column.PrimaryKey = new DataColumn[] { new_save_column.Columns["PKEY"], new_save_column.Columns["DAY_START"], new_save_column.Columns["DAY_END"] };
                foreach (DataRow dataRow in excelData.Rows)
                {
                    // Invalid rows are skipped and remain in excelData, as do rows with no match.
                    bool isValid = this.IsDataValid(dataRow, dm_template_detail);
                    if (!isValid)
                    {
                        continue;
                    }
                    DataRow dr = new_save_column.Rows.Find(new object[]
                    {
				                dataRow["PKEY"],
				                dataRow["DAY_START"],
				                dataRow["DAY_END"]
                    });
                    if (dr != null)
                    {
                        // The copy only confirms the match; the edit goes to the row in
                        // this.DataTable, found through its current primary key, which this lookup
                        // needs to be those same three columns in the same order.
                        DataRow drData = this.DataTable.Rows.Find(new object[]
                        {
                                dr["PKEY"],
                                dr["DAY_START"],
                                dr["DAY_END"]
                        });
                        if (drData != null)
                        {
                            foreach (DataColumn dc in excelData.Columns)
                            {
                                // Columns whose upper-cased name starts with ALTER_COLUMN are
                                // never copied, nor are columns that this.DataTable lacks.
                                if (!dc.ColumnName.ToUpper().StartsWith("ALTER_COLUMN"))
                                {
                                    if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        if (!dc.ColumnName.InList(search_index))
                                        {
                                            drData[dc.ColumnName] = dataRow[dc.ColumnName];
                                        }
                                    }
                                }
                            }
                            // Only matched rows join DeleteRows; unmatched and invalid rows are
                            // still in excelData when the method ends.
                            drData.EndEdit();
                            DeleteRows.Add(dataRow);
                        }
                    }
                }
            }
            else
            {
                // Without TYPE, rows are inserted as well as updated, each identified by PKEY, the
                // TEMP code and the parsed period.
                foreach (DataRow dataRow in excelData.Rows)
                {
                    bool isValid = this.IsDataValid(dataRow, dm_template_detail);
                    if (isValid)
                    {
                        // Defaults for a sheet with no TEMP, DAY_START or DAY_END column: an empty
                        // code and the object's own Day_Start and Day_End.
                        string ot_code = string.Empty;
                        DateTime day_start = Day_Start;
                        DateTime day_end = Day_End;
                        // The column set is the same for every row, so this returns at the first
                        // valid row, before any row is imported or removed from excelData.
                        if (excelData.Columns.IndexOf("PKEY") < 0) return;
                        if (excelData.Columns.IndexOf("TEMP") >= 0)
                        {
                            ot_code = dataRow["TEMP"].ToString();
                        }
                        if (excelData.Columns.IndexOf("DAY_START") >= 0)
                        {
                            // TryParseExact writes DateTime.MinValue on failure, so an unparsable
                            // DAY_START falls below Day_Start and the row gets the NOTE below,
                            // unless Day_Start is itself MinValue.
                            DateTime.TryParseExact(dataRow["DAY_START"].ToString(), Consts.FORMAT_YMD, CultureInfo.InvariantCulture, DateTimeStyles.None, out day_start);
                        }
                        if (excelData.Columns.IndexOf("DAY_END") >= 0)
                        {
                            // On a parse failure, day_end is set to DateTime.MaxValue. That fails
                            // the upper-bound check, so such a row is flagged and not imported.
                            if (!DateTime.TryParseExact(dataRow["DAY_END"].ToString(), Consts.FORMAT_YMD, CultureInfo.InvariantCulture, DateTimeStyles.None, out day_end))
                            {
                                day_end = DateTime.MaxValue;
                            }
                        }
                        if (this.IsDataValid(dataRow, dm_template_detail))
                        {
                            // Only periods inside the object's range are imported, both bounds
                            // included. Example: if the object's range covers a full month, a row
                            // ending on the month's last day passes, while one ending a day later
                            // fails here and is flagged.
                            if (day_start.CompareTo(Day_Start) >= 0)
                            {
                                if (day_end.CompareTo(Day_End) <= 0)
                                {

                                    // Four-value lookup: the DataTable's current primary key must
                                    // take the PKEY value, the TEMP code and the two parsed dates,
                                    // in that order.
                                    DataRow findDr = this.DataTable.Rows.Find(new object[]
                                    {
                                                dataRow["PKEY"],
                                                ot_code,
                                                day_start,
                                                day_end
                                    });
                                    if (findDr != null)
                                    {
                                        foreach (DataColumn dc in excelData.Columns)
                                        {
                                            if (!dc.ColumnName.ToUpper().StartsWith("ALTER_COLUMN"))
                                            {
                                                if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                                {

                                                    // Day columns get the parsed DateTime rather than
                                                    // the sheet's text, so the stored row carries the
                                                    // same values that Find used.
                                                    if (dc.ColumnName == "DAY_START")
                                                    {
                                                        findDr[dc.ColumnName] = day_start;
                                                    }
                                                    else if (dc.ColumnName == "DAY_END")
                                                    {
                                                        findDr[dc.ColumnName] = day_end;
                                                    }
                                                    else if (dc.ColumnName == "DA_CODE")
                                                    {
                                                        // DA_CODE is filled with the server time taken at
                                                        // the start of the call, whatever the sheet holds in
                                                        // that column.
                                                        findDr[dc.ColumnName] = now;
                                                    }
                                                    else
                                                    {
                                                       findDr[dc.ColumnName] = dataRow[dc.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        findDr.EndEdit();
                                        DeleteRows.Add(dataRow);

                                        continue;
                                    }
                                    // No row has this key yet, so a new one is created through
                                    // AddNew and filled the same way as an update.
                                    DataRow drNew = this.AddNew();
                                    foreach (DataColumn dc in excelData.Columns)
                                    {
                                        if (!dc.ColumnName.ToUpper().StartsWith("ALTER_COLUMN"))
                                        {
                                            if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                            {
                                                if (dc.ColumnName == "DAY_START")
                                                {
                                                    drNew[dc.ColumnName] = day_start;
                                                }
                                                else if (dc.ColumnName == "DAY_END")
                                                {
                                                    drNew[dc.ColumnName] = day_end;
                                                }
                                                else if (dc.ColumnName == "DA_CODE")
                                                {
                                                    drNew[dc.ColumnName] = now;
                                                }
                                                else
                                                {
                                                    drNew[dc.ColumnName] = dataRow[dc.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                    // Set again after the loop so the new row gets a period even
                                    // when the sheet has no DAY_START or DAY_END column, in which
                                    // case the defaults Day_Start and Day_End apply.
                                    drNew["DAY_START"] = day_start;
                                    drNew["DAY_END"] = day_end;

                                    drNew.EndEdit();
                                    DeleteRows.Add(dataRow);
                                    continue;
                                }
                            }
                            // Reached only when the period falls outside Day_Start to Day_End; the
                            // row stays in excelData with this note, and writing it throws if
                            // excelData has no NOTE column.
                            dataRow["NOTE"] = "REPLICABLE DAY";            
                        }
                    }
                }
            }
            // Deleting after the loops, not inside them, avoids changing excelData.Rows while it
            // is being enumerated.
            foreach (var DeleteRow in DeleteRows)
            {
                DeleteRow.Delete();
            }
            // AcceptChanges drops the rows marked deleted, so excelData keeps only rows that were
            // skipped, unmatched or flagged.
            excelData.AcceptChanges();
            this.DataTable.PrimaryKey = old_datatable_primarykey;

        }

        /// <summary>
        /// Import data from block dm_template_detail. With is_modify, existing rows are updated.
        /// <param name="excelData">DataTable:</param>
        /// <param name="dm_template_detail">DataTable:</param>
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            try
            {
                if (is_modify)
                {
                    // The key is replaced just below; this saved key is put back on both exits
                    // from this branch.
                    DataColumn[] old_datatable_primarykey = DataTable.PrimaryKey;

                    object[] sKeyValues;
                    string[] sFieldNames;
                    string sStringRefKey = string.Empty;
                    // The outputs are used as the new primary key, a value buffer refilled for
                    // each row, the sheet column name for each key part, and the list of column
                    // names that must not be copied.
                    DataTable.PrimaryKey = base.GetKeyDmTemplateDetail(dm_template_detail, out sKeyValues, out sFieldNames, out sStringRefKey);

                    List<DataRow> DeleteRows = new List<DataRow>();

                    foreach (DataRow excelRow in excelData.Rows)
                    {
                        if (this.IsDataValid(excelRow, dm_template_detail))
                        {
                            for (int i = 0; i < sFieldNames.Length; i++)
                            {
                                // If any key field is missing from the sheet, the whole import
                                // returns. It then skips the deletes and UpdateAllColumn.
                                if (excelData.Columns.IndexOf(sFieldNames[i]) < 0)
                                {
                                    this.DataTable.PrimaryKey = old_datatable_primarykey;
                                    return;
                                }
                                // The same sKeyValues array serves every row; each key part is
                                // overwritten before Find, so no value carries over from the
                                // previous row.
                                sKeyValues[i] = excelRow[sFieldNames[i]];
                            }
                            // In modify mode a row with no match is not added; it simply stays in
                            // excelData.
                            DataRow findDr = this.DataTable.Rows.Find(sKeyValues);
                            if (findDr != null)
                            {
                                foreach (DataColumn dc in excelData.Columns)
                                {
                                    if (this.DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        // Columns matched against sStringRefKey are not
                                        // overwritten, so the key of a found row keeps its current
                                        // values.
                                        if (!dc.ColumnName.InList(sStringRefKey))
                                        {
                                            // Empty cells leave the existing value, so a blank in
                                            // the sheet never clears a field. Example: a sheet row
                                            // with only the key and one amount filled changes just
                                            // that amount.
                                            if (excelRow[dc.ColumnName] != null
                                                  && excelRow[dc.ColumnName] != DBNull.Value)
                                            {
                                                // String columns receive trimmed text, so "  ABC "
                                                // is stored as "ABC"; other column types take the
                                                // cell value unchanged.
                                                if (this.DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                {
                                                    findDr[dc.ColumnName] = excelRow[dc.ColumnName].ToString().Trim();
                                                }
                                                else
                                                {
                                                    findDr[dc.ColumnName] = excelRow[dc.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                }
                                // Marks the row with the update status, as opposed to
                                // PROCESS_TO_IMPORT_DATA on rows added by the other branch.
                                findDr[GlobalVars.FieldStatus] = PROCESS_TO_UPDATE_DATA;
                                findDr.EndEdit();
                                DeleteRows.Add(excelRow);
                            }
                        }
                    }
                    foreach (DataRow r in DeleteRows)
                    {
                        r.Delete();
                    }
                    excelData.AcceptChanges();
                    this.DataTable.PrimaryKey = old_datatable_primarykey;
                }
                else
                {

                    DataColumn[] old_primary = this.DataTable.PrimaryKey;
                    // Insert mode keys the table by IdField alone, so each Find below takes one
                    // value.
                    DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[IdField] };

                    List<DataRow> DeleteRows = new List<DataRow>();
                    foreach (DataRow excelRow in excelData.Rows)
                    {
                        if (this.IsDataValid(excelRow, dm_template_detail))
                        {
                            //Kiểm tra xem Excel có cột ID hay không.
                            if (excelData.Columns.IndexOf(IdField) >= 0)
                            {
                                //Nếu tồn tại ID trong Excel nhưng ID không tồn tại trong DataTable thì AddNew và đi gán cột
                                DataRow findDR = this.DataTable.Rows.Find((SearchDataColumnType)IdFieldType == SearchDataColumnType.String ? (object)excelRow[IdField].ToString().ToUpper().Trim() : excelRow[IdField]);
                                // String ids are looked up upper-cased and trimmed, so " ab12" is
                                // searched as "AB12"; a row whose id already exists is neither
                                // changed nor removed from excelData.
                                if (findDR == null)
                                {
                                    DataRow drNew = this.AddNew();
                                    foreach (DataColumn dc in excelData.Columns)
                                    {
                                        if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                        {
                                            if (excelRow[dc.ColumnName] != null
                                                && excelRow[dc.ColumnName] != DBNull.Value)
                                            {
                                                if (this.DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                                {
                                                    drNew[dc.ColumnName] = excelRow[dc.ColumnName].ToString().Trim();
                                                }
                                                else
                                                {
                                                    drNew[dc.ColumnName] = excelRow[dc.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                    // Normalizes the stored id the same way as the lookup, so the
                                    // " ab12" example is saved as "AB12" and a later import of the
                                    // same id finds it.
                                    if ((SearchDataColumnType)IdFieldType == SearchDataColumnType.String)
                                    {
                                        drNew[IdField] = drNew[IdField].ToString().ToUpper().Trim();
                                    }
                                    // Added rows carry the import status, unlike the update status
                                    // set in modify mode.
                                    drNew[GlobalVars.FieldStatus] = PROCESS_TO_IMPORT_DATA;
                                    drNew.EndEdit();
                                    DeleteRows.Add(excelRow);
                                }
                            }
                            else
                            {
                                // With no IdField column in the sheet nothing can be matched, so
                                // every valid row is added as a new row.
                                DataRow drNew = this.AddNew();
                                foreach (DataColumn dc in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(dc.ColumnName) >= 0)
                                    {
                                        if (excelRow[dc.ColumnName] != null
                                            && excelRow[dc.ColumnName] != DBNull.Value)
                                        {
                                            if (this.DataTable.Columns[dc.ColumnName].DataType == Type.GetType("System.String"))
                                            {
                                                drNew[dc.ColumnName] = excelRow[dc.ColumnName].ToString().Trim();
                                            }
                                            else
                                            {
                                                drNew[dc.ColumnName] = excelRow[dc.ColumnName];
                                            }
                                        }
                                    }
                                }
                                drNew[GlobalVars.FieldStatus] = PROCESS_TO_IMPORT_DATA;
                                drNew.EndEdit();
                                DeleteRows.Add(excelRow);
                            }
                        }
                    }
                    // Removed only after the loop; AcceptChanges then drops them, leaving
                    // excelData with the rows that were not imported.
                    foreach (DataRow r in DeleteRows)
                    {
                        r.Delete();
                    }
                    excelData.AcceptChanges();
                    this.DataTable.PrimaryKey = old_primary;

                }
                // Runs after either branch finishes, but not after the early return for a missing
                // key column.
                UpdateAllColumn(true);
            }
            catch (Exception ex)
            {
                // Logs the failure under the name ImportData and throws it again, so the caller
                // still receives the exception.
                ExceptionManager.SaveLogError("ImportData", ex);
                throw ex;
            }
        }
    }
}
