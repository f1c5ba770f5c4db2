/*
 * Copies rows from a DataTable read from Excel into two HR catalogs, group positions and
 * positions, by adding new records or, when asked, updating existing ones. Both methods follow the
 * same path: match each Excel row to a catalog row by its trimmed id, then copy cells column by
 * column, converting each cell to the catalog column's type. Each Excel row's _otherIDColumn cell
 * is stamped to show whether the row was skipped, added or updated. The catalog is saved once,
 * after every row has been handled.
 */
using System;
using System.Linq;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using HtmlAgilityPack;
using EPPlus = OfficeOpenXml;
using GARRERIA.ShareBusiness.HR;
namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Import dữ liệu của danh mục  từ excel
    /// </summary>

    public partial class Import_Dm_From_Excel
    {
        #region private member

        /// <summary>
        /// Import Nhóm chức danh từ Excel
        /// </summary>
        /// <param name="pDtbExcel">Table dữ liệu Exel</param>
        /// <param name="pblnCheckUpdate">True sẽ thêm update, False chỉ thêm</param>
        /// <returns></returns>
        private bool Import_Dm_Hr_Group_Position(DataTable pDtbExcel, bool pblnCheckUpdate)
        {
            // Catalog rows are matched on this column, and an Excel row without a value here is
            // not imported.
            string stridColumn = "id_group_position";
            Dm_Hr_Group_Position objGroupPosition = new Dm_Hr_Group_Position(classModule, (classModule.ModuleName != SessionClient.Hrm_Section_Name));

            objGroupPosition.DataTable.PrimaryKey = new DataColumn[1];
            objGroupPosition.DataTable.PrimaryKey[0] = objGroupPosition.DataTable.Columns[stridColumn];

            // Each row is handled on its own. A row that is missing from the catalog is always
            // added, whatever pblnCheckUpdate says.
            foreach (DataRow row in pDtbExcel.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row is null)
                    continue;

                // A blank id covers four cases: the column is missing, the cell is null, it is
                // DBNull, or it is only whitespace, so "   " is treated as no id.
                if (!pDtbExcel.Columns.Contains(stridColumn) || row[stridColumn] is null || row[stridColumn] == DBNull.Value ||
                    row[stridColumn].ToString().Trim().Length <= 0)
                {
                    // Rows with no id are stamped with the _otherIDColumn value itself. That lets
                    // a caller tell them apart from rows stamped _createby or
                    // _otherIDColumnWhenUpdate.
                    row[_otherIDColumn] = _otherIDColumn;
                    row.EndEdit();
                    continue;
                }

                // The lookup uses the trimmed id as a string, so an Excel id of " GP01 " matches a
                // catalog row whose id is "GP01".
                var currentDt = objGroupPosition.DataTable.Rows.Find(new object[] { row[stridColumn].ToString().Trim() }) as DataRow;
                if (currentDt is null)
                {
                    // AddNew supplies the new catalog row. Only columns that have a usable Excel
                    // cell get a value; every other column keeps whatever AddNew gave it.
                    var newDr = objGroupPosition.AddNew();

                    foreach (DataColumn col in objGroupPosition.DataTable.Columns)
                    {
                        try
                        {
                            // A cell is skipped in four cases: the column is missing from the
                            // Excel table, the cell is empty, it is whitespace, or it equals the
                            // _otherIDColumn marker text. The last case stops the marker column's
                            // own stamps from being copied into the catalog.
                            if (!pDtbExcel.Columns.Contains(col.ColumnName) || row[col.ColumnName] is null ||
                                row[col.ColumnName] == DBNull.Value || row[col.ColumnName].ToString().Trim() == "" ||
                                row[col.ColumnName].ToString().Trim() == _otherIDColumn)
                                continue;

                            // Only string, DateTime, decimal, int and short columns are filled.
                            // Columns of any other type are passed over. String values are trimmed
                            // before they are stored.
                            if (col.DataType == typeof (string))
                                newDr[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                            else if (col.DataType == typeof (DateTime))
                            {
                                // Dates in this catalog are parsed with '/' as the separator. When
                                // parsing fails, the column is left unset and no error is raised;
                                // the same holds for the decimal, int and short branches.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col.ColumnName].ToString(), '/',
                                    out _datetime))
                                    newDr[col.ColumnName] = _datetime;
                            }
                            else if (col.DataType == typeof (decimal))
                            {
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row[col.ColumnName].ToString(),
                                    out _decimal))
                                    newDr[col.ColumnName] = _decimal;
                            }
                            else if (col.DataType == typeof (int))
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row[col.ColumnName].ToString(), out _int))
                                    newDr[col.ColumnName] = _int;
                            }
                            else if (col.DataType == typeof (short))
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row[col.ColumnName].ToString(), out _short))
                                    newDr[col.ColumnName] = _short;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                    // A newly added row is stamped with _createby, and it is stamped even if none
                    // of its cells could be copied.
                    row[_otherIDColumn] = _createby;
                    row.EndEdit();
                }
                else if(pblnCheckUpdate)
                {
                    // Updates follow the same column rules as inserts, with one more: the id
                    // column is never overwritten, so the matched row keeps its key.
                    foreach (DataColumn col in objGroupPosition.DataTable.Columns)
                    {
                        try
                        {
                            // Blank cells never clear an existing catalog value, so an update can
                            // only replace values, not erase them.
                            if (!pDtbExcel.Columns.Contains(col.ColumnName) || row[col.ColumnName] is null ||
                                row[col.ColumnName] == DBNull.Value || row[col.ColumnName].ToString().Trim() == "" ||
                                row[col.ColumnName].ToString().Trim() == _otherIDColumn || col.ColumnName == stridColumn)
                                continue;

                            if (col.DataType == typeof(string))
                            {
                                // A value is assigned only when it differs. Setting a DataRow
                                // field marks the row Modified even when the value is the same, so
                                // this check keeps the Modified test below true only for real
                                // changes. For example, "Manager " trimmed equals "Manager", so
                                // that cell is not written.
                                if (currentDt[col.ColumnName].ToString() != row[col.ColumnName].ToString().Trim())
                                    currentDt[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                            }
                            else if (col.DataType == typeof(DateTime))
                            {
                                // Dates are compared with CompareTo, so an Excel date equal to the
                                // stored one leaves the row untouched.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col.ColumnName].ToString(), '/', out _datetime))
                                    if (Convert.ToDateTime(currentDt[col.ColumnName]).CompareTo(_datetime) != 0)
                                        currentDt[col.ColumnName] = _datetime;
                            }
                            else if (col.DataType == typeof(decimal))
                            {
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row[col.ColumnName].ToString(), out _decimal))
                                    if (Convert.ToDecimal(currentDt[col.ColumnName]) != _decimal)
                                        currentDt[col.ColumnName] = _decimal;
                            }
                            else if (col.DataType == typeof(int))
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row[col.ColumnName].ToString(), out _int))
                                    if (Convert.ToInt32(currentDt[col.ColumnName]) != _int)
                                        currentDt[col.ColumnName] = _int;
                            }
                            else if (col.DataType == typeof(short))
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row[col.ColumnName].ToString(), out _short))
                                    if (Convert.ToInt16(currentDt[col.ColumnName]) != _short)
                                        currentDt[col.ColumnName] = _short;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }


                    // Only a row whose values really changed is stamped _otherIDColumnWhenUpdate.
                    // A matched row with nothing new keeps its earlier stamp in the Excel table.
                    if (currentDt.RowState == DataRowState.Modified)
                    {
                        row[_otherIDColumn] = _otherIDColumnWhenUpdate;
                        row.EndEdit();
                    }
                    currentDt.EndEdit();
                }
            }


            // UpdateData is called once, after the loop. An exception raised for any row escapes
            // the method before this point, so no row from that run is saved, and the method
            // returns true only when it reaches the end.
            objGroupPosition.UpdateData();
            return true;
        }

        /// <summary>
        /// Runs the same insert-or-update process for the Dm_Position catalog, keyed by
        /// id_position. The one difference is that DateTime cells are parsed with '-' as the
        /// separator instead of '/'.
        /// </summary>
        private bool Import_Dm_Hr_Position(DataTable pDtbExcel, bool pblnCheckUpdate)
        {

            // As in the group import, a row with no value in this column is stamped with the
            // _otherIDColumn value and is not imported.
            string stridColumn = "id_position";
            Dm_Position objPostion = new Dm_Position(classModule, (classModule.ModuleName != SessionClient.Hrm_Section_Name));

            objPostion.DataTable.PrimaryKey = new DataColumn[1];
            objPostion.DataTable.PrimaryKey[0] = objPostion.DataTable.Columns[stridColumn];

            foreach (DataRow row in pDtbExcel.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (row is null)
                    continue;

                // Ids that are missing, null, DBNull or whitespace-only all count as blank here.
                if (!pDtbExcel.Columns.Contains(stridColumn) || row[stridColumn] is null || row[stridColumn] == DBNull.Value ||
                    row[stridColumn].ToString().Trim().Length <= 0)
                {
                    row[_otherIDColumn] = _otherIDColumn;
                    row.EndEdit();
                    continue;
                }

                // The trimmed id is matched against the catalog. When no row is found, a new one
                // is added; when one is found, it is updated only if pblnCheckUpdate is true.
                var currentDt = objPostion.DataTable.Rows.Find(new object[] { row[stridColumn].ToString().Trim() }) as DataRow;
                if (currentDt is null)
                {
                    var newDr = objPostion.AddNew();

                    foreach (DataColumn col in objPostion.DataTable.Columns)
                    {
                        try
                        {
                            if (!pDtbExcel.Columns.Contains(col.ColumnName) || row[col.ColumnName] is null ||
                                row[col.ColumnName] == DBNull.Value || row[col.ColumnName].ToString().Trim() == "" ||
                                row[col.ColumnName].ToString().Trim() == _otherIDColumn)
                                continue;

                            if (col.DataType == typeof(string))
                                newDr[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                            else if (col.DataType == typeof(DateTime))
                            {
                                // Position dates use '-' as the separator, so a cell written with
                                // '/' may fail to parse, in which case the column stays unset.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col.ColumnName].ToString(), '-',
                                    out _datetime))
                                    newDr[col.ColumnName] = _datetime;
                            }
                            else if (col.DataType == typeof(decimal))
                            {
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row[col.ColumnName].ToString(),
                                    out _decimal))
                                    newDr[col.ColumnName] = _decimal;
                            }
                            else if (col.DataType == typeof(int))
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row[col.ColumnName].ToString(), out _int))
                                    newDr[col.ColumnName] = _int;


                            }
                            else if (col.DataType == typeof(short))
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row[col.ColumnName].ToString(),
                                    out _short))
                                    newDr[col.ColumnName] = _short;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                    // The Excel row is stamped _createby once the new catalog row has been filled.
                    row[_otherIDColumn] = _createby;
                    row.EndEdit();
                }
                else if(pblnCheckUpdate)
                {
                    // The id column is excluded below, so an update never changes the key of the
                    // matched row.
                    foreach (DataColumn col in objPostion.DataTable.Columns)
                    {
                        try
                        {

                            if (!pDtbExcel.Columns.Contains(col.ColumnName) || row[col.ColumnName] is null ||
                                row[col.ColumnName] == DBNull.Value || row[col.ColumnName].ToString().Trim() == "" ||
                                row[col.ColumnName].ToString().Trim() == _otherIDColumn || col.ColumnName == stridColumn)
                                continue;

                            if (col.DataType == typeof(string))
                            {
                                // Assigning only when the trimmed text differs means unchanged
                                // cells leave the row's RowState as it was.
                                if (currentDt[col.ColumnName].ToString() != row[col.ColumnName].ToString().Trim())
                                    currentDt[col.ColumnName] = row[col.ColumnName].ToString().Trim();
                            }
                            else if (col.DataType == typeof(DateTime))
                            {
                                // A date cell that parses with '-' and equals the stored value
                                // causes no write.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row[col.ColumnName].ToString(), '-', out _datetime))
                                    if (Convert.ToDateTime(currentDt[col.ColumnName]).CompareTo(_datetime) != 0)
                                        currentDt[col.ColumnName] = _datetime;
                            }
                            else if (col.DataType == typeof(decimal))
                            {
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row[col.ColumnName].ToString(), out _decimal))
                                    if (Convert.ToDecimal(currentDt[col.ColumnName]) != _decimal)
                                        currentDt[col.ColumnName] = _decimal;
                            }
                            else if (col.DataType == typeof(int))
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row[col.ColumnName].ToString(), out _int))
                                    if (Convert.ToInt32(currentDt[col.ColumnName]) != _int)
                                        currentDt[col.ColumnName] = _int;

                            }
                            else if (col.DataType == typeof(short))
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row[col.ColumnName].ToString(), out _short))
                                    if (Convert.ToInt16(currentDt[col.ColumnName]) != _short)
                                        currentDt[col.ColumnName] = _short;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }


                    // Rows that were actually changed get the _otherIDColumnWhenUpdate stamp.
                    // Matched rows with no change are left unstamped.
                    if (currentDt.RowState == DataRowState.Modified)
                    {
                        row[_otherIDColumn] = _otherIDColumnWhenUpdate;
                        row.EndEdit();
                    }
                    currentDt.EndEdit();
                }


            }

            // Every added and changed position is saved in this single call, after all the Excel
            // rows have been processed.
            objPostion.UpdateData();
            return true;
        }

        #endregion
    }
}
