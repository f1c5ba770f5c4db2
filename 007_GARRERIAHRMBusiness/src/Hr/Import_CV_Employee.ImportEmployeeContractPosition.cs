/*
 * Merges rows from an imported DataTable into three row sets held by the class: employee details,
 * contracts and positions, all for one employee code passed in by the caller. Each method walks
 * every non-deleted source row and looks up a target row by primary key. When none is found it
 * calls AddNew and hands both rows to Import_Excel_Base.IsValidExcelData. When a row is found and
 * the update flag is true, it copies changed values column by column. Copying converts the source
 * text by the target column's type. The methods share the class fields _NCS, _LD, _YSNID, _MSTT
 * and _NVL as out targets for the parse helpers, so the values in those fields after a call come
 * from the last parse.
 */
using System;
using System.Data;
using GARRERIA.Global;
using GARRERIA.Base.Classes;
namespace GARRERIA.HRMBusiness.HR
{
    public partial class Import_CV_Employee : ObjectBase
    {
        #region Private Fuctions Regions
        /// <summary>
        /// Import thông tin của nhân viên
        /// </summary>
        private bool Import_Employee(DataTable pv_DataSoure, bool pvb_NotFoundInsert, string pv_MSNV)
        {
            // Key column of the employee table. In the update branch it is never overwritten. On a
            // new row it is set from pv_MSNV only after validation succeeds.
            string _COLUMN_EMPLOYEEID = "MSNV";
            // Sentinel texts. A source cell whose trimmed text exactly equals one of these strings
            // is treated as not entered, and the target value is kept. The match is ordinal and
            // case-sensitive.
            string _VALUE_SKIP_1 = "VALUE_SKIP_1";
            string _VALUE_SKIP_2 = "VALUE_SKIP_2";
            // Target columns listed here are excluded from the update loop. They are matched by
            // exact column name, the same way as the key column.
            string _COLUMN_SKIP_1 = "COLUMN_SKIP_1";
            string _COLUMN_SKIP_2 = "COLUMN_SKIP_2";
            string _COLUMN_SKIP_3 = "COLUMN_SKIP_3";
            string _COLUMN_SKIP_4 = "COLUMN_SKIP_4";
            string _COLUMN_SKIP_5 = "COLUMN_SKIP_5";

            // Every row is handled on its own. A row that fails a check is skipped silently; no
            // error is raised and no count is kept.
            foreach (DataRow _drExcel in pv_DataSoure.Rows)
            {
                // Không sử dụng các dòng bị xóa
                if (_drExcel.RowState != DataRowState.Deleted)
                {
                    // Thông tin nhóm TTCN
                    if (_drExcel != null)
                    {
                        // The lookup key is the pv_MSNV argument, not a value read from the row,
                        // so every source row in this table is matched against the same employee.
                        // DataRowCollection.Find throws MissingPrimaryKeyException if the target
                        // table has no primary key.
                        DataRow _drResult = _hr_Employee_Infor.DataTable.Rows.Find(new object[] { pv_MSNV });

                        // Không tồn tại thì thêm mới
                        if (_drResult == null)
                        {
                            // A new row is requested only when no row with this key was found.
                            // What happens to it afterwards depends on the validation result
                            // below.
                            DataRow _drNew = _hr_Employee_Infor.AddNew();

                            // IsValidExcelData receives the source row, the new row and the
                            // current values of the shared parse fields. Only its true result
                            // leads to the key column being written here.
                            if (Import_Excel_Base.IsValidExcelData(_drExcel, _drNew, _NCS, _LD, _YSNID, _MSTT))
                            {
                                // Writes the employee code onto the new row, so that later lookups
                                // by pv_MSNV can match it.
                                _drNew[_COLUMN_EMPLOYEEID] = pv_MSNV;
                                _drExcel.EndEdit();
                            }
                        }
                        // Nếu cho nhập thêm kiểm tra giá trị truyền vào mã số
                        else
                        {
                            // This flag controls whether an existing row is updated. When it is
                            // false, a row that already exists is left untouched and the source
                            // row has no effect.
                            if (pvb_NotFoundInsert)
                            {
                                // The loop runs over the target table's columns and checks each
                                // one against the source. Source columns unknown to the target are
                                // ignored, and target columns missing from the source keep their
                                // values.
                                foreach (DataColumn _dtColumn in _hr_Employee_Infor.DataTable.Columns)
                                {
                                    if (pv_DataSoure.Columns.Contains(_dtColumn.ColumnName))
                                    {
                                        // Start of the filters that must all pass before a value
                                        // is copied: the cell is not null, not DBNull, not blank
                                        // after trimming, and not a sentinel text. The column must
                                        // also not be one of the excluded names.
                                        if (_drExcel[_dtColumn.ColumnName] != null)
                                        {
                                            if (_drExcel[_dtColumn.ColumnName] != DBNull.Value)
                                            {
                                                // Whitespace-only text counts as empty. For example,
                                                // a cell holding "   " is skipped, so an import can
                                                // never clear a field by leaving it blank.
                                                if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(""))
                                                {
                                                    // Bỏ qua các giá trị không nhập
                                                    if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(_VALUE_SKIP_1))
                                                    {
                                                        // Second sentinel check, on the same trimmed text as
                                                        // the first.
                                                        if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(_VALUE_SKIP_2))
                                                        {
                                                            // Khác mã nhân viên và các cột không cập nhật
                                                            if (!_dtColumn.ColumnName.Equals(_COLUMN_EMPLOYEEID))
                                                            {
                                                                // The remaining name checks exclude the five listed
                                                                // columns in addition to the key column. These
                                                                // columns keep whatever value the existing row has.
                                                                if (!_dtColumn.ColumnName.Equals(_COLUMN_SKIP_1))
                                                                {
                                                                    if (!_dtColumn.ColumnName.Equals(_COLUMN_SKIP_2))
                                                                    {
                                                                        if (!_dtColumn.ColumnName.Equals(_COLUMN_SKIP_3))
                                                                        {
                                                                            if (!_dtColumn.ColumnName.Equals(_COLUMN_SKIP_4))
                                                                            {
                                                                                if (!_dtColumn.ColumnName.Equals(_COLUMN_SKIP_5))
                                                                                {
                                                                                    // Nếu giá trị là chuỗi
                                                                                    if (_dtColumn.DataType.Equals(System.Type.GetType("System.String")))
                                                                                    {
                                                                                        // The target value is compared as text with the
                                                                                        // trimmed source text. For example, source "  ABC "
                                                                                        // becomes "ABC"; if the target already holds "ABC",
                                                                                        // nothing is written and the row does not change.
                                                                                        if (!_drResult[_dtColumn.ColumnName].ToString().Equals(_drExcel[_dtColumn.ColumnName].ToString().Trim()))
                                                                                        {
                                                                                            // The trimmed text is stored, so leading and
                                                                                            // trailing spaces from the import never reach the
                                                                                            // target.
                                                                                            _drResult[_dtColumn.ColumnName] = _drExcel[_dtColumn.ColumnName].ToString().Trim();
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là ngày tháng
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.DateTime")))
                                                                                    {
                                                                                        // The source text is parsed as a date with '/' as
                                                                                        // the separator, into the shared field _NCS. Text
                                                                                        // that fails to parse leaves the column unchanged.
                                                                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(_drExcel[_dtColumn.ColumnName].ToString(), '/', out _NCS))
                                                                                        {
                                                                                            // && binds tighter than ||, so the date is written
                                                                                            // when it differs from today, or when the target
                                                                                            // cell already holds a value. A parsed date equal to
                                                                                            // today is therefore not written into an empty cell,
                                                                                            // but it does replace an existing date.
                                                                                            if (_NCS.CompareTo(DateTime.Today) != 0 || _drResult[_dtColumn.ColumnName] != null && _drResult[_dtColumn.ColumnName] != DBNull.Value)
                                                                                            {
                                                                                                // Unlike the numeric branches, a date is written
                                                                                                // without comparing it to the old value, once the
                                                                                                // check above passes.
                                                                                                _drResult[_dtColumn.ColumnName] = _NCS;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là số decimal
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Decimal")))
                                                                                    {
                                                                                        // The decimal is parsed into the shared field and
                                                                                        // written only if it differs from the current value.
                                                                                        // Decimal equality ignores scale, so 12.50 and 12.5
                                                                                        // compare equal and cause no write.
                                                                                        if (Import_Excel_Base.Convert_Decimal_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _LD))
                                                                                        {
                                                                                            // Nếu sai khác nhau
                                                                                            if (!Convert.ToDecimal(_drResult[_dtColumn.ColumnName]).Equals(_LD))
                                                                                            {
                                                                                                // The parsed value is assigned only when it differs,
                                                                                                // which avoids changing a column to the same value.
                                                                                                _drResult[_dtColumn.ColumnName] = _LD;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là số int
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Int32")))
                                                                                    {
                                                                                        // Same pattern for Int32 columns. If the text fails
                                                                                        // to parse, the column is left as it is.
                                                                                        if (Import_Excel_Base.Convert_Int_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _YSNID))
                                                                                        {
                                                                                            // Nếu sai khác nhau
                                                                                            if (!Convert.ToInt32(_drResult[_dtColumn.ColumnName]).Equals(_YSNID))
                                                                                            {
                                                                                                // Written only when the parsed integer differs from
                                                                                                // the stored one.
                                                                                                _drResult[_dtColumn.ColumnName] = _YSNID;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là số int16
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Int16")))
                                                                                    {
                                                                                        // Same pattern for Int16 columns. Columns of any
                                                                                        // other type, for example Boolean, match none of
                                                                                        // these branches and are never updated by this loop.
                                                                                        if (Import_Excel_Base.Convert_Int16_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _MSTT))
                                                                                        {
                                                                                            // Nếu sai khác nhau
                                                                                            if (!Convert.ToInt16(_drResult[_dtColumn.ColumnName]).Equals(_MSTT))
                                                                                            {
                                                                                                // Written only when the parsed Int16 value differs
                                                                                                // from the stored one.
                                                                                                _drResult[_dtColumn.ColumnName] = _MSTT;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                // Cập nhật
                                _drResult.EndEdit();
                            }
                        }
                    }
                }
            }

            // The only return in the method. It yields true whatever happened to the rows, so
            // callers cannot learn about skipped or invalid rows from it.
            return true;
        }

        /// <summary>
        /// Import thông tin hợp đồng
        /// </summary>
        private bool Import_Contract(DataTable pv_DataSoure, bool pvb_NotFoundInsert, string pv_MSNV)
        {
            // The contract table's key combines the employee code with KyID_HD. Both are excluded
            // from updates so that the key of an existing row never changes.
            string _COLUMN_EMPLOYEEID = "MSNV";
            // Name of the source and target column holding the contract's KyID_HD value. It is
            // used both to gate rows and as the second key part.
            string _COLUMN_KYID_HD = "KyID_HD";
            // Same sentinel texts as in Import_Employee; a matching trimmed cell is treated as not
            // entered.
            string _VALUE_SKIP_1 = "VALUE_SKIP_1";
            string _VALUE_SKIP_2 = "VALUE_SKIP_2";

            // Source rows are processed one by one. Each one may add or update a different
            // contract, because the key includes the row's own KyID_HD.
            foreach (DataRow _drExcel in pv_DataSoure.Rows)
            {
                // Không sử dụng các dòng bị xóa
                if (_drExcel.RowState != DataRowState.Deleted)
                {
                    // Rows that pass only reach this block when not deleted. Everything below
                    // depends on the KyID_HD column being present in the source table.
                    if (_drExcel != null)
                    {
                        // Kiểm tra kỳ hợp đồng
                        if (pv_DataSoure.Columns.Contains(_COLUMN_KYID_HD))
                        {
                            // Check_IsValid must accept the KyID_HD cell before any further
                            // checks. Rows it rejects are skipped without being added or updated.
                            if (Check_IsValid(_drExcel[_COLUMN_KYID_HD]))
                            {
                                // Chiều dài bằng 13 ký tự
                                if (_drExcel[_COLUMN_KYID_HD].ToString().Trim().Length == 13)
                                {
                                    // Only values whose trimmed text is exactly 13 characters
                                    // reach here. The untrimmed text must also parse with
                                    // DateTime.TryParse under the current culture, with the result
                                    // stored in _NVL. If either check fails, the row is skipped.
                                    if (DateTime.TryParse(_drExcel[_COLUMN_KYID_HD].ToString(), out _NVL))
                                    {
                                        // The lookup uses pv_MSNV plus the raw KyID_HD cell
                                        // object, not the trimmed text. The target's primary key
                                        // must therefore have two columns in this order, or Find
                                        // throws.
                                        DataRow _drResult = _hr_Employee_Contract.DataTable.Rows.Find(new object[] { pv_MSNV, _drExcel[_COLUMN_KYID_HD] });

                                        // Không tồn tại thì thêm mới
                                        if (_drResult == null)
                                        {
                                            // A new contract row is requested only when no row
                                            // with this pair of key values exists.
                                            DataRow _drNew = _hr_Employee_Contract.AddNew();

                                            // Unlike Import_Employee, no key column is assigned
                                            // here. IsValidExcelData's true result only gates the
                                            // period calculation below.
                                            if (Import_Excel_Base.IsValidExcelData(_drExcel, _drNew, _NCS, _LD, _YSNID, _MSTT))
                                            {
                                                // The contract period is calculated on the new row,
                                                // and only after validation has succeeded.
                                                _hr_Employee_Contract.Calculate_ContractPeriod(_drNew);
                                            }
                                        }
                                        // Nếu cho nhập thêm kiểm tra giá trị truyền vào mã số
                                        else
                                        {
                                            // Existing contracts are changed only when the flag is
                                            // true; otherwise the source row is ignored.
                                            if (pvb_NotFoundInsert)
                                            {
                                                // The loop runs over the contract table's columns,
                                                // so only columns shared with the source table can
                                                // change.
                                                foreach (DataColumn _dtColumn in _hr_Employee_Contract.DataTable.Columns)
                                                {
                                                    if (pv_DataSoure.Columns.Contains(_dtColumn.ColumnName))
                                                    {
                                                        // Same filter chain as in Import_Employee: the cell
                                                        // is not null, not DBNull, not blank after trimming,
                                                        // and not a sentinel text.
                                                        if (_drExcel[_dtColumn.ColumnName] != null)
                                                        {
                                                            if (_drExcel[_dtColumn.ColumnName] != DBNull.Value)
                                                            {
                                                                // Blank or whitespace-only cells never overwrite a
                                                                // stored contract value.
                                                                if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(""))
                                                                {
                                                                    // Bỏ qua các giá trị không nhập
                                                                    if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(_VALUE_SKIP_1))
                                                                    {
                                                                        // Second sentinel text. Cells equal to either
                                                                        // sentinel are left out.
                                                                        if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(_VALUE_SKIP_2))
                                                                        {
                                                                            // Khác mã nhân viên và kỳ hợp đồng
                                                                            if (!_dtColumn.ColumnName.Equals(_COLUMN_EMPLOYEEID))
                                                                            {
                                                                                // KyID_HD is the other half of the key and is
                                                                                // excluded for the same reason. The values it holds
                                                                                // were already checked above.
                                                                                if (!_dtColumn.ColumnName.Equals(_COLUMN_KYID_HD))
                                                                                {
                                                                                    // Nếu giá trị là chuỗi
                                                                                    if (_dtColumn.DataType.Equals(System.Type.GetType("System.String")))
                                                                                    {
                                                                                        // Strings are compared using the trimmed source and
                                                                                        // written only when the text differs.
                                                                                        if (!_drResult[_dtColumn.ColumnName].ToString().Equals(_drExcel[_dtColumn.ColumnName].ToString().Trim()))
                                                                                        {
                                                                                            _drResult[_dtColumn.ColumnName] = _drExcel[_dtColumn.ColumnName].ToString().Trim();
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là ngày tháng
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.DateTime")))
                                                                                    {
                                                                                        // Dates are parsed with '/' into _NCS. Text that
                                                                                        // cannot be parsed leaves the column unchanged.
                                                                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(_drExcel[_dtColumn.ColumnName].ToString(), '/', out _NCS))
                                                                                        {
                                                                                            // Same today rule as for employees: a date equal to
                                                                                            // today is written only over an existing value,
                                                                                            // never into an empty cell.
                                                                                            if (_NCS.CompareTo(DateTime.Today) != 0 || _drResult[_dtColumn.ColumnName] != null && _drResult[_dtColumn.ColumnName] != DBNull.Value)
                                                                                            {
                                                                                                _drResult[_dtColumn.ColumnName] = _NCS;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là số decimal
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Decimal")))
                                                                                    {
                                                                                        // Decimals are parsed and then compared with the
                                                                                        // stored value, and written only when they differ.
                                                                                        if (Import_Excel_Base.Convert_Decimal_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _LD))
                                                                                        {
                                                                                            // Nếu sai khác nhau
                                                                                            if (!Convert.ToDecimal(_drResult[_dtColumn.ColumnName]).Equals(_LD))
                                                                                            {
                                                                                                _drResult[_dtColumn.ColumnName] = _LD;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là số int
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Int32")))
                                                                                    {
                                                                                        // Int32 columns follow the same parse, compare and
                                                                                        // write steps.
                                                                                        if (Import_Excel_Base.Convert_Int_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _YSNID))
                                                                                        {
                                                                                            // Nếu sai khác nhau
                                                                                            if (!Convert.ToInt32(_drResult[_dtColumn.ColumnName]).Equals(_YSNID))
                                                                                            {
                                                                                                _drResult[_dtColumn.ColumnName] = _YSNID;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    // Nếu giá trị là số int16
                                                                                    else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Int16")))
                                                                                    {
                                                                                        // Int16 columns follow the same steps. Other column
                                                                                        // types are not touched.
                                                                                        if (Import_Excel_Base.Convert_Int16_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _MSTT))
                                                                                        {
                                                                                            // Nếu sai khác nhau
                                                                                            if (!Convert.ToInt16(_drResult[_dtColumn.ColumnName]).Equals(_MSTT))
                                                                                            {
                                                                                                _drResult[_dtColumn.ColumnName] = _MSTT;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Always true. Skipped rows are not reported to the caller.
            return true;
        }

        /// <summary>
        /// Import thông tin chức vụ
        /// </summary>
        private bool Import_Posistion(DataTable pv_DataSoure, bool pvb_NotFoundInsert, string pv_MSNV)
        {
            // As in the contract import, the employee code and KyID_HD together form the lookup
            // key.
            string _COLUMN_EMPLOYEEID = "MSNV";
            // KyID_HD must pass the same checks as in Import_Contract before a position row is
            // considered.
            string _COLUMN_KYID_HD = "KyID_HD";
            // The Import_DD column must exist and pass Check_IsValid for a row to be processed. It
            // is also excluded from updates, although it is not part of the lookup key.
            string _COLUMN_NBD_CV = "Import_DD";
            // Same sentinel texts as in the other two methods.
            string _VALUE_SKIP_1 = "VALUE_SKIP_1";
            string _VALUE_SKIP_2 = "VALUE_SKIP_2";

            // Rows are processed independently. A row failing any gate is dropped without notice.
            foreach (DataRow _drExcel in pv_DataSoure.Rows)
            {
                // Không sử dụng các dòng bị xóa
                if (_drExcel.RowState != DataRowState.Deleted)
                {
                    if (_drExcel != null)
                    {
                        // Kiểm tra kỳ hợp đồng
                        if (pv_DataSoure.Columns.Contains(_COLUMN_KYID_HD))
                        {
                            // Rows whose KyID_HD cell Check_IsValid rejects are skipped first,
                            // before the length and parse checks.
                            if (Check_IsValid(_drExcel[_COLUMN_KYID_HD]))
                            {
                                // Chiều dài bằng 13 ký tự
                                if (_drExcel[_COLUMN_KYID_HD].ToString().Trim().Length == 13)
                                {
                                    // The trimmed KyID_HD must be exactly 13 characters and must
                                    // also parse as a DateTime. Both conditions hold for rows
                                    // reaching this point.
                                    if (DateTime.TryParse(_drExcel[_COLUMN_KYID_HD].ToString(), out _NVL))
                                    {
                                        // Kiểm tra ngày bắt đầu chức vụ
                                        if (pv_DataSoure.Columns.Contains(_COLUMN_NBD_CV))
                                        {
                                            // The Import_DD cell must also pass Check_IsValid. A
                                            // row with a valid KyID_HD but a rejected Import_DD
                                            // value is skipped entirely.
                                            if (Check_IsValid(_drExcel[_COLUMN_NBD_CV]))
                                            {
                                                // Import_DD is not part of the key. Two source rows
                                                // with the same employee and KyID_HD but different
                                                // Import_DD values therefore resolve to the same
                                                // position row, and the later row's values are the
                                                // ones that remain.
                                                DataRow _drResult = _hr_Employee_Position.DataTable.Rows.Find(new object[] { pv_MSNV, _drExcel[_COLUMN_KYID_HD] });

                                                // Không tồn tại thì thêm mới
                                                if (_drResult == null)
                                                {
                                                    // A new position row is requested only when the key
                                                    // pair is not found.
                                                    DataRow _drNew = _hr_Employee_Position.AddNew();

                                                    // The validation result is not used here. In
                                                    // Import_Contract, the same call's true result gates
                                                    // the period calculation.
                                                    Import_Excel_Base.IsValidExcelData(_drExcel, _drNew, _NCS, _LD, _YSNID, _MSTT);
                                                }
                                                // Nếu cho nhập thêm kiểm tra giá trị truyền vào mã số
                                                else
                                                {
                                                    // Existing positions are updated only when the flag
                                                    // is true.
                                                    if (pvb_NotFoundInsert)
                                                    {
                                                        // The loop runs over the position table's columns;
                                                        // source-only columns are ignored.
                                                        foreach (DataColumn _dtColumn in _hr_Employee_Position.DataTable.Columns)
                                                        {
                                                            if (pv_DataSoure.Columns.Contains(_dtColumn.ColumnName))
                                                            {
                                                                if (_drExcel[_dtColumn.ColumnName] != null)
                                                                {
                                                                    if (_drExcel[_dtColumn.ColumnName] != DBNull.Value)
                                                                    {
                                                                        // The same filters apply: null, DBNull, blank after
                                                                        // trimming, and the two sentinel texts all keep the
                                                                        // stored value.
                                                                        if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(""))
                                                                        {
                                                                            // Bỏ qua các giá trị không nhập
                                                                            if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(_VALUE_SKIP_1))
                                                                            {
                                                                                if (!_drExcel[_dtColumn.ColumnName].ToString().Trim().Equals(_VALUE_SKIP_2))
                                                                                {
                                                                                    // Khác mã nhân viên, kỳ hợp đồng và ngày bắt đầu chức vụ
                                                                                    if (!_dtColumn.ColumnName.Equals(_COLUMN_EMPLOYEEID))
                                                                                    {
                                                                                        // KyID_HD is excluded from updates because it is
                                                                                        // part of the key.
                                                                                        if (!_dtColumn.ColumnName.Equals(_COLUMN_KYID_HD))
                                                                                        {
                                                                                            // Import_DD is excluded as well, so its value on an
                                                                                            // existing row is not changed by an import.
                                                                                            if (!_dtColumn.ColumnName.Equals(_COLUMN_NBD_CV))
                                                                                            {
                                                                                                // Nếu giá trị là chuỗi
                                                                                                if (_dtColumn.DataType.Equals(System.Type.GetType("System.String")))
                                                                                                {
                                                                                                    // The trimmed source text is compared with the
                                                                                                    // stored text and written only when they differ.
                                                                                                    if (!_drResult[_dtColumn.ColumnName].ToString().Equals(_drExcel[_dtColumn.ColumnName].ToString().Trim()))
                                                                                                    {
                                                                                                        _drResult[_dtColumn.ColumnName] = _drExcel[_dtColumn.ColumnName].ToString().Trim();
                                                                                                    }
                                                                                                }
                                                                                                // Nếu giá trị là ngày tháng
                                                                                                else if (_dtColumn.DataType.Equals(System.Type.GetType("System.DateTime")))
                                                                                                {
                                                                                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(_drExcel[_dtColumn.ColumnName].ToString(), '/', out _NCS))
                                                                                                    {
                                                                                                        // A parsed date equal to today is not written into
                                                                                                        // an empty cell; any other parsed date is written.
                                                                                                        if (_NCS.CompareTo(DateTime.Today) != 0 || _drResult[_dtColumn.ColumnName] != null && _drResult[_dtColumn.ColumnName] != DBNull.Value)
                                                                                                        {
                                                                                                            _drResult[_dtColumn.ColumnName] = _NCS;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                // Nếu giá trị là số decimal
                                                                                                else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Decimal")))
                                                                                                {
                                                                                                    // Decimal values are written only when they differ
                                                                                                    // from the stored value.
                                                                                                    if (Import_Excel_Base.Convert_Decimal_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _LD))
                                                                                                    {
                                                                                                        // Nếu sai khác nhau
                                                                                                        if (!Convert.ToDecimal(_drResult[_dtColumn.ColumnName]).Equals(_LD))
                                                                                                        {
                                                                                                            _drResult[_dtColumn.ColumnName] = _LD;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                // Nếu giá trị là số int
                                                                                                else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Int32")))
                                                                                                {
                                                                                                    // Int32 values are written only when they differ
                                                                                                    // from the stored value.
                                                                                                    if (Import_Excel_Base.Convert_Int_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _YSNID))
                                                                                                    {
                                                                                                        // Nếu sai khác nhau
                                                                                                        if (!Convert.ToInt32(_drResult[_dtColumn.ColumnName]).Equals(_YSNID))
                                                                                                        {
                                                                                                            _drResult[_dtColumn.ColumnName] = _YSNID;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                // Nếu giá trị là số int16
                                                                                                else if (_dtColumn.DataType.Equals(System.Type.GetType("System.Int16")))
                                                                                                {
                                                                                                    // Int16 values are written only when they differ;
                                                                                                    // other column types are left as they are.
                                                                                                    if (Import_Excel_Base.Convert_Int16_From_Text(_drExcel[_dtColumn.ColumnName].ToString(), out _MSTT))
                                                                                                    {
                                                                                                        // Nếu sai khác nhau
                                                                                                        if (!Convert.ToInt16(_drResult[_dtColumn.ColumnName]).Equals(_MSTT))
                                                                                                        {
                                                                                                            _drResult[_dtColumn.ColumnName] = _MSTT;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Always true, whatever rows were skipped.
            return true;
        }
        #endregion
    }
}
