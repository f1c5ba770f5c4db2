/*
 * Applies the rows of an imported spreadsheet table as updates to matching rows of this object's
 * DataTable, matched on the columns that the template detail marks as keys. For each spreadsheet
 * row it finds the target row and, if that row is in draft status, copies the remaining columns
 * into it inside a BeginEdit/EndEdit pair, range-checking every score column against MinPoint and
 * MaxPoint after each non-string write. Applied spreadsheet rows are then removed from excelData,
 * so what stays there is the rows that were not applied. Matched rows not in draft status are
 * gathered by Employee_ID and reported in one exception at the end, and the table's original
 * primary key is restored on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.HRMBusiness.JobOfferManagement;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;

namespace GARRERIA.HRMBusiness.EVALUATION
{
    public partial class Hr_EmployeeContract_EvaluationNew : ObjectBase
    {
        /// <summary>
        /// Only existing target rows are updated: a spreadsheet row whose key finds no match is
        /// skipped and never inserted, and it stays in excelData.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail, bool is_modify)
        {
            // Saved because PrimaryKey is replaced for the duration of the import so that
            // Rows.Find can search by the template's key columns; the finally block puts it back.
            DataColumn[] old_key = this.DataTable.PrimaryKey;
            // Declared outside the try so the catch block can cancel the edit still pending on the
            // row being updated when a check throws.
            DataRow newrow = null;
            try
            {
                object[] key_values;
                string[] key_field;
                string non_key_filed = string.Empty;
                // key_values is one array reused for every spreadsheet row, with one slot per
                // entry in key_field. Assigning PrimaryKey adds a unique constraint, so DataTable
                // throws if the chosen key columns already hold duplicate values.
                this.DataTable.PrimaryKey = this.GetKeyDmTemplateDetail(dm_template_detail, out key_values, out key_field, out non_key_filed);

                // Applied spreadsheet rows are collected here and deleted after the loop, because
                // deleting rows of excelData.Rows inside the foreach would change the collection
                // being enumerated.
                List<DataRow> inserted_items = new List<DataRow> { };
                int rowNo = 0;
                // Comma-separated Employee_ID list of matched rows that were not in draft status,
                // for example "E01, E07".
                string note = string.Empty;
                foreach (DataRow row in excelData.Rows)
                {
                    // Rows rejected by IsValidExcelData are skipped without lookup and remain in
                    // excelData.
                    if (!this.IsValidExcelData(row, dm_template_detail))
                        continue;

                    for (int i = 0; i < key_field.Count(); i++)
                    {
                        // If the spreadsheet lacks a key column, this check fails on the first
                        // valid row and the method returns silently, before any target row has
                        // been edited or any excelData row deleted; the finally block still
                        // restores the primary key.
                        if (excelData.Columns.IndexOf(key_field[i]) < 0)
                            return;
                        key_values[i] = row[key_field[i]];
                    }

                    // The values in key_values follow the order of key_field, which must match the
                    // order of the temporary PrimaryKey. Find returns null when no row matches,
                    // and that spreadsheet row is then ignored.
                    newrow = this.DataTable.Rows.Find(key_values);
                    if (newrow != null)
                    {
                        // Only rows whose Status text equals Job_Tran_Status.DRAFT are
                        // overwritten; any other status sends the row to the note branch below.
                        if (newrow["Status"].ToString() == Job_Tran_Status.DRAFT)
                        {
                            // Between BeginEdit and EndEdit the new values are held as the
                            // Proposed version, which is what lets the catch block roll back this
                            // one row.
                            newrow.BeginEdit();
                            foreach (DataColumn col in excelData.Columns)
                            {
                                // Spreadsheet columns with no counterpart in the target table are
                                // ignored.
                                if (this.DataTable.Columns.IndexOf(col.ColumnName) < 0)
                                    continue;
                                // Columns that Functions.InList matches against non_key_filed are
                                // not copied, so the target keeps its own values for them.
                                if (Functions.InList(col.ColumnName, non_key_filed))
                                    continue;
                                // An empty cell never overwrites: the target keeps its existing
                                // value for that column.
                                if (row[col.ColumnName] == null || row[col.ColumnName] == DBNull.Value)
                                    continue;
                                // String columns are trimmed before they are stored, so "  Good  "
                                // becomes "Good".
                                if (this.DataTable.Columns[col.ColumnName].DataType == Type.GetType("System.String"))
                                    newrow[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                                else
                                {
                                    // Non-string values are assigned as they are, and DataRow
                                    // converts them to the column's type, throwing if that
                                    // conversion fails.
                                    newrow[col.ColumnName] = row[col.ColumnName];
                                    // The whole block of bound checks runs after every non-string
                                    // write and covers all score columns of the row, not only the
                                    // one just written. The row is therefore validated on its mix
                                    // of new and existing values, and each checked column must
                                    // hold something Convert.ToDecimal accepts. Example with
                                    // MinPoint 0: a T1_trn of -1 throws POINT_LESS_THAN_MIN naming
                                    // T1_trn.
                                    if (Convert.ToDecimal(newrow["T1_trn"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T1_trn", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T1_trn"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T1_trn", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T1_comp"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T1_comp", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T2_trn"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T2_trn", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T2_comp"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T2_comp", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T3_trn"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T3_trn", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T3_comp"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T3_comp", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T4_trn"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T4_trn", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T4_comp"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T4_comp", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["T5_trn"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "T5_trn", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    // The upper bound is inclusive. With MaxPoint 10, a value of
                                    // 10 passes and 10.5 throws. T1_trn reports the code
                                    // POINT_GREATER_THAN_MAX_T1, while the other columns use
                                    // POINT_GREATER_THAN_MAX.
                                    if (Convert.ToDecimal(newrow["T1_trn"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX_T1", TableNameOrig, "T1_trn", rowNo, "T1_trn (" + newrow["T1_trn"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T1_comp"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T1_comp", rowNo, "T1_comp (" + newrow["T1_comp"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T2_trn"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T2_trn", rowNo, "T2_trn (" + newrow["T2_trn"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T2_comp"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T2_comp", rowNo, "T2_comp (" + newrow["T2_comp"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T3_trn"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T3_trn", rowNo, "T3_trn (" + newrow["T3_trn"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T3_comp"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T3_comp", rowNo, "T3_comp (" + newrow["T3_comp"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T4_trn"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T4_trn", rowNo, "T4_trn (" + newrow["T4_trn"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T4_comp"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T4_comp", rowNo, "T4_comp (" + newrow["T4_comp"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["T5_trn"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "T5_trn", rowNo, "T5_trn (" + newrow["T5_trn"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    // The same lower-bound rule applies to the EXT_ columns,
                                    // including the _COMMENT ones, which must therefore hold
                                    // numeric values.
                                    if (Convert.ToDecimal(newrow["EXT_T1_TRN"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T1_TRN", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T1_TRN"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T1_TRN", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T1_COMMENT"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T1_COMMENT", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T2_TRN"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T2_TRN", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T2_COMMENT"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T2_COMMENT", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T3_TRN"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T3_TRN", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T3_COMMENT"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T3_COMMENT", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T4_TRN"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T4_TRN", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T4_COMMENT"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T4_COMMENT", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T5_TRN"]) < MinPoint)
                                        throw new GARRERIAException(null, "POINT_LESS_THAN_MIN", TableNameOrig, "EXT_T5_TRN", rowNo, "Þå§m so vÈi Öi " + MinPoint);

                                    // Upper-bound messages for the EXT_ columns prefix the message
                                    // with the rowNo value, followed by the column name and the
                                    // offending value.
                                    if (Convert.ToDecimal(newrow["EXT_T1_TRN"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T1_TRN", rowNo, rowNo.ToString() + " - EXT_T1_TRN (" + newrow["EXT_T1_TRN"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T1_COMMENT"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T1_COMMENT", rowNo, rowNo.ToString() + " - EXT_T1_COMMENT (" + newrow["EXT_T1_COMMENT"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T2_TRN"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T2_TRN", rowNo, rowNo.ToString() + " - EXT_T2_TRN (" + newrow["EXT_T2_TRN"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T2_COMMENT"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T2_COMMENT", rowNo, rowNo.ToString() + " - EXT_T2_COMMENT (" + newrow["EXT_T2_COMMENT"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T3_TRN"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T3_TRN", rowNo, rowNo.ToString() + " - EXT_T3_TRN (" + newrow["EXT_T3_TRN"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T3_COMMENT"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T3_COMMENT", rowNo, rowNo.ToString() + " - EXT_T3_COMMENT (" + newrow["EXT_T3_COMMENT"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T4_TRN"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T4_TRN", rowNo, rowNo.ToString() + " - EXT_T4_TRN (" + newrow["EXT_T4_TRN"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T4_COMMENT"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T4_COMMENT", rowNo, rowNo.ToString() + " - EXT_T4_COMMENT (" + newrow["EXT_T4_COMMENT"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);

                                    if (Convert.ToDecimal(newrow["EXT_T5_TRN"]) > MaxPoint)
                                        throw new GARRERIAException(null, "POINT_GREATER_THAN_MAX", TableNameOrig, "EXT_T5_TRN", rowNo, rowNo.ToString() + " - EXT_T5_TRN (" + newrow["EXT_T5_TRN"].ToString() + ") Ph¶i nhá hçn " + MaxPoint);
                                }
                            }

                            // EndEdit commits the proposed values as the current version; after
                            // this point the catch block can no longer undo this row.
                            newrow.EndEdit();
                            // The spreadsheet row is recorded, not the target row, so it is the
                            // source row that is removed from excelData afterwards.
                            inserted_items.Add(row);
                        }
                        else
                        {
                            // A non-draft match is left untouched and its Employee_ID is appended:
                            // the first gives "E01", a second gives "E01, E07".
                            if (note.Length == 0)
                                note = newrow["Employee_ID"].ToString();
                            else
                                note = note + ", " + newrow["Employee_ID"].ToString();
                        }
                    }
                }


                // Delete marks each row as Deleted, or removes it at once if it was still in the
                // Added state; AcceptChanges then removes the marked rows for good.
                foreach (DataRow item in inserted_items)
                {
                    item.Delete();
                }
                // AcceptChanges also commits every other pending change in excelData, so all of
                // its remaining rows become Unchanged.
                excelData.AcceptChanges();

                // The key is restored before the note exception is thrown; the finally block
                // restores it again on that path and on every other path.
                this.DataTable.PrimaryKey = old_key;
                // This exception is raised only after all draft rows have been committed and the
                // applied spreadsheet rows removed. A caller that sees it still has those updates
                // in the DataTable, and only the listed non-draft employees were left out.
                if (note.Length > 0)
                    throw new GARRERIAException("Ng¶i: ", "Nh©n viªn ch­a cã thang ®iÓm: " + note);
            }
            catch (Exception ex)
            {
                // HasVersion(Proposed) is true only between BeginEdit and EndEdit, so CancelEdit
                // runs only when the failure happened mid-edit. It discards just that row's
                // pending values, and rows committed earlier keep their changes.
                if (newrow != null && newrow.HasVersion(DataRowVersion.Proposed))
                    newrow.CancelEdit();
                throw ex;
            }
            finally
            {
                // Runs on every exit, including the early return for a missing key column and any
                // exception, so the table never keeps the temporary template key.
                this.DataTable.PrimaryKey = old_key;
            }
        }
    }
}
