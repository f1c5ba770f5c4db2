/*
 * Writes a value into a named DataRow column after converting it to the column's data type, and
 * changes the cell and marks the row only when the stored value really differs. The decimalPlaces
 * argument is first turned into a rounding position, which the Double and Decimal branches use. A
 * switch on the column type name then picks the conversion and the comparison. When a real change
 * is written, an optional isUpdate column is set to 1 and EndEdit is called, and any failure is
 * rethrown as a new exception whose message names the column, the value and the type.
 */
using System;
using System.Data;
using System.Linq;

namespace GARRERIA.Base.Business
{
    public partial class MiroRiaFormulaColumn
    {
        /// <summary>
        /// Thiết lập giá trị đúng kiểu dữ liệu
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="colUpdate"></param>
        /// <param name="value"></param>
        /// <param name="isDefault"></param>
        /// <param name="decimalPlaces">Hỗ trợ làm tròn, mặc định xử lý chuẩn Toán học, nếu nhỏ hơn 0 thì lấy phần nguyên trước, giá trị lớn hơn 0 thì lấy phần thập phân</param>
        public static void SetValue(DataRow dataRow, string colUpdate, object value, bool isDefault = false, int decimalPlaces = -1)
        {
            // Declared outside the try so the catch message can report it; it stays empty when the
            // column does not exist.
            String colType = String.Empty;

            // Drives the marker column and EndEdit after the switch; the Decimal scale-only
            // rewrite never sets it.
            Boolean isUpdate = false;

            // True only when the caller passed decimalPlaces of zero or more; it enables the
            // Decimal scale-only rewrite.
            Boolean isCheck = false;

            #region set decimalPlaces
            // Caller values map to rounding digits as follows: -1 (the default), 0 and 1 all end
            // at 6 places; n of 2 or more becomes n-1, so 3 rounds to 2 places; -2 gives 6, -3
            // gives 5, -8 gives 0, and -9 gives -1.
            if (decimalPlaces >= 0)
            {
                isCheck = true;
                decimalPlaces -= 1;
            }
            else if (decimalPlaces <= 0)
            {
                isCheck = false;
                decimalPlaces += 1;
            }

            if (decimalPlaces == 0)
            {
                decimalPlaces = 6;
            }
            else if (decimalPlaces < 0)
            {
                // For example -9 was shifted to -8 above, and 7 + -8 = -1 here; a result below
                // zero means rounding to the left of the decimal point.
                decimalPlaces = 7 + decimalPlaces;
            }
            #endregion

            try
            {
                // When the column is missing, nothing is written, no marker is set and no
                // exception is raised.
                if (dataRow.Table.Columns.Contains(colUpdate))
                {
                    colType = dataRow.Table.Columns[colUpdate].DataType.Name;

                    // Matches on the short type name, so any type not listed, such as Byte or
                    // Int64, falls to the default branch, which always writes.
                    switch (colType ?? "")
                    {
                        case "Int16"://  System.Int16

                            if (isDefault)
                            {
                                value = 0;
                            }
                            // A DBNull cell cannot be converted and throws into the catch;
                            // Convert.ToInt16 rounds fractional input to the nearest even integer
                            // and overflows outside the Int16 range.
                            if (Convert.ToInt16(dataRow[colUpdate]) != Convert.ToInt16(value))
                            {
                                dataRow[colUpdate] = Convert.ToInt16(value);
                                isUpdate = true;
                            }
                            break;
                        case "Int32"://  System.Int32

                            if (isDefault)
                            {
                                value = 0;
                            }
                            if (Convert.ToInt32(dataRow[colUpdate]) != Convert.ToInt32(value))
                            {
                                dataRow[colUpdate] = Convert.ToInt32(value);
                                isUpdate = true;
                            }
                            break;
                        case "Double":
                            if (isDefault)
                            {
                                value = 0;
                            }
                            if (decimalPlaces < 0)
                            {
                                Double multi_d = 1.0;
                                // The loop multiplies by ten once per negative digit: a rounding
                                // position of -2 gives 100, so 1234.5 becomes Round(12.345) = 12,
                                // times 100 = 1200.
                                for (int i_d = 0; i_d > decimalPlaces; i_d--)
                                {
                                    multi_d *= 10.0;
                                }
                                value = Math.Round(Convert.ToDouble(value) / multi_d, 0, MidpointRounding.AwayFromZero) * multi_d;
                            }
                            else
                            {
                                // Math.Round on a double accepts only 0 to 15 digits, so a caller
                                // decimalPlaces above 16 throws here and comes out through the
                                // catch.
                                value = Math.Round(Convert.ToDouble(value), decimalPlaces, MidpointRounding.AwayFromZero);
                            }

                            // Compares after rounding, so a new value that rounds to the stored
                            // one leaves the row untouched.
                            if (Convert.ToDouble(dataRow[colUpdate]) != Convert.ToDouble(value))
                            {
                                dataRow[colUpdate] = value;
                                isUpdate = true;
                            }
                            break;
                        case "Decimal":
                            if (isDefault)
                            {
                                value = 0;
                            }
                            if (decimalPlaces < 0)
                            {
                                Decimal multi_d = 1;
                                for (int i_d = 0; i_d > decimalPlaces; i_d--)
                                {
                                    multi_d *= 10;
                                }
                                // Rounds away from zero: with a multiplier of 10, 1255 becomes
                                // Round(125.5) = 126, times 10 = 1260.
                                value = Math.Round(Convert.ToDecimal(value) / multi_d, 0, MidpointRounding.AwayFromZero) * multi_d;
                            }
                            else
                            {
                                // Math.Round on a decimal accepts at most 28 digits, so a caller
                                // decimalPlaces above 29 throws here.
                                value = Math.Round(Convert.ToDecimal(value), decimalPlaces, MidpointRounding.AwayFromZero);
                            }

                            // Decimal equality ignores scale, so 1.5 and 1.50 count as equal here
                            // and move on to the string check below.
                            if (Convert.ToDecimal(dataRow[colUpdate]) != Convert.ToDecimal(value))
                            {
                                dataRow[colUpdate] = value;
                                isUpdate = true;
                            }
                            else if (isCheck && dataRow[colUpdate].ToString() != value.ToString())
                            {
                                // For an unchanged row, AcceptChanges keeps the scale-only rewrite
                                // from marking the row Modified. A deleted row is skipped because its
                                // values cannot be written.
                                if (dataRow.RowState == DataRowState.Unchanged)
                                {
                                    dataRow[colUpdate] = value;
                                    dataRow.AcceptChanges();
                                }
                                else if (dataRow.RowState == DataRowState.Deleted)
                                {
                                }
                                else
                                {
                                    // Added or Modified rows take the rewrite directly; isUpdate
                                    // stays false, so the marker column and EndEdit are skipped.
                                    dataRow[colUpdate] = value;
                                }
                            }
                            break;
                        case "Boolean":
                            if (isDefault)
                            {
                                value = false;
                            }
                            // As with the integer branches, a DBNull cell throws on conversion and
                            // ends in the catch.
                            if (Convert.ToBoolean(dataRow[colUpdate]) != Convert.ToBoolean(value))
                            {
                                dataRow[colUpdate] = Convert.ToBoolean(value);
                                isUpdate = true;
                            }
                            break;
                        case "DateTime":
                            // The default here is DBNull rather than a date, and it is written and
                            // flagged as a change even when the cell is already empty.
                            if (isDefault)
                            {
                                value = DBNull.Value;
                                dataRow[colUpdate] = value;
                                isUpdate = true;
                            }
                            else if (value != DBNull.Value && value != null)
                            {
                                // Reached only for a non-null incoming value, because null or
                                // DBNull leaves the cell as it is; an empty cell takes the value
                                // as is, without conversion.
                                if (dataRow[colUpdate] == null || dataRow[colUpdate] == DBNull.Value)
                                {
                                    dataRow[colUpdate] = value;
                                    isUpdate = true;
                                }
                                else if (value != DBNull.Value && value != null && dataRow[colUpdate] != null && dataRow[colUpdate] != DBNull.Value && !Convert.ToDateTime(dataRow[colUpdate]).Equals(Convert.ToDateTime(value)))
                                {
                                    // Both sides are converted and compared, so a string that
                                    // parses to the stored date causes no write; the raw value,
                                    // not the converted DateTime, is stored.
                                    dataRow[colUpdate] = value;
                                    isUpdate = true;
                                }
                            }
                            break;
                        case "String": //   Kiểu chuỗi System.String
                            if (isDefault)
                            {
                                value = string.Empty;
                            }

                            // Convert.ToString turns both DBNull and null into an empty string, so
                            // resetting an empty cell to its default writes nothing.
                            if (!Convert.ToString(dataRow[colUpdate]).Equals(Convert.ToString(value)))
                            {
                                // Stores the raw value, not its string form, leaving the
                                // conversion to the DataColumn.
                                dataRow[colUpdate] = value;
                                isUpdate = true;
                            }
                            break;
                        default:
                            if (isDefault)
                            {
                                value = DBNull.Value;
                            }
                            // No comparison is made here, so every call writes the value and
                            // counts as a change.
                            dataRow[colUpdate] = value;
                            isUpdate = true;
                            break;
                    }
                }

                // Skipped when nothing changed and after a Decimal scale-only rewrite, so the row
                // keeps its marker state.
                if (isUpdate)
                {
                    if (dataRow.Table.Columns.Contains("isUpdate"))
                    {
                        // The marker column is optional; tables without it get only the EndEdit.
                        dataRow["isUpdate"] = 1;
                    }
                    // EndEdit closes any edit the caller opened with BeginEdit on this row and
                    // commits the proposed values.
                    dataRow.EndEdit();
                }
            }
            catch (Exception ex)
            {
                // The new exception carries only this message text, built from the column, the
                // value, the column type and the original message; the original exception type and
                // stack trace are not kept.
                String[] arrMsg = { "Cột không cập nhật được giá trị ", colUpdate, ", giá trị ", value.ToString() };
                String strMsg = String.Concat(arrMsg);
                strMsg = String.Concat(strMsg, ", kiểu dữ liệu của cột :", colType);
                strMsg = String.Concat(strMsg, ", thông báo : ", ex.Message);
                throw new Exception(strMsg);
            }
        }
    }
}
