/*
 * Reads the first worksheet of an Excel workbook through EPPlus into a DataTable, and offers text
 * parsers for moving those cells into typed rows. GetWorkBook_2007_Data wraps
 * GetDataFromExcelFile. That method takes column names from the header row, picks each column's
 * type from the first data cell, and gathers per-cell conversion failures into one error string
 * instead of stopping. IsValidExcelData then copies a source row into a destination row column by
 * column, calling a Convert_* helper chosen by the destination column's type. The static methods
 * share no state, and each parser reports failure by returning false.
 */
using System;
using System.Linq;

using OfficeOpenXml;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Groups the static workbook-reading and conversion helpers, which callers use without
    /// creating an instance.
    /// </summary>
    public class Import_Excel_Base
    {
        DateTime dtNgayThang = DateTime.Today;

        DateTime dtNgayGioPhut = DateTime.Today;

        DateTime dtNgayGioPhutGiay = DateTime.Today;

        DataSet dtsDuLieuExcelWorkBook = new DataSet();

        DataTable dtDuLieuExcel = new DataTable();

        public Import_Excel_Base()
        {

        }


        #region function get data from excel file - àm lấy dữ liệu từ file excel

        /// <summary>
        /// Always reads with the first row as column names and returns a DataSet holding that
        /// single table. Cell conversion problems come back through errorMessages, while errors
        /// opening or reading the file propagate to the caller.
        /// </summary>
        public static DataSet GetWorkBook_2007_Data(string excelFile, out string errorMessages)
        {
            try
            {
                DataSet ds = new DataSet(); //kiểu dữ liệu DataSet

                ds.Tables.Add(GetDataFromExcelFile(excelFile, true, out errorMessages));

                return ds;
            }
            catch (System.Exception)
            {
                throw; // ném lỗi ra bên ngoài
            }
        }



        /// <summary>
        /// hàm lấy dữ liệu từ file excel
        /// </summary>
        /// <param name="excelFile">đường dẫn file excel</param>
        /// <param name="FirstLineIsColumns">chỉ định dòng đầu tiên là tên cột</param>
        /// <returns>trả về kiểu dữ liệu DataTable</returns>
        private static DataTable GetDataFromExcelFile(string excelFile, bool FirstLineIsColumns, out string errorMessages)
        {
            // Creates the result table here so that an empty sheet can still return a table with
            // no columns and no rows.
            DataTable dt = new DataTable();


            errorMessages = "";//không có lỗi

            using (ExcelPackage package = new ExcelPackage(new FileInfo(excelFile))) //mở file excel
            {
                // Only the sheet at index 1 is read, and any other sheets in the workbook are
                // ignored.
                ExcelWorksheet worksheet = package.Workbook.Worksheets[1]; //số 1 là liện kết đến new trang

                // Dimension is null when the sheet has no used cells, and the later loops would
                // fail on it.
                if (worksheet.Dimension == null)
                {
                    return dt;
                }

                // The column pass builds one DataTable column per sheet column in the used range,
                // in order. This keeps table column k aligned with sheet column Start.Column + k
                // for the row pass below.
                for (int iCol = worksheet.Dimension.Start.Column; iCol <= worksheet.Dimension.End.Column; iCol++)
                {
                    string col_name = "fCol" + iCol.ToString();//tên của cột = tên excel = vị trí text

                    // The header is always read from sheet row 1. A blank header cell falls to the
                    // else branch and keeps the positional name, so column 4 becomes "fCol4".
                    object objHeader = worksheet.Cells[1, iCol].Value;// lấy giá trị của column  //first Row=1

                    if (objHeader != null)
                    {
                        object tuDo = objHeader;
                        if (FirstLineIsColumns)
                        {
                            // The column type is decided from the row-2 cell alone. A later row
                            // whose value has a different type fails when assigned and is reported
                            // in errorMessages. When FirstLineIsColumns is false, the header cell
                            // itself decides the type instead.
                            tuDo = worksheet.Cells[2, iCol].Value; //lấy gía trị column
                            col_name = objHeader.ToString();

                            // Duplicate headers get the sheet column number appended. A second
                            // "Name" header in column 5 becomes "Name_for_colume_5", which avoids
                            // the exception a duplicate column name would raise in Columns.Add.
                            if (dt.Columns.Contains(col_name))
                            {
                                col_name = col_name + "_for_colume_" + iCol.ToString();//tên fou6 = tên + số cột current   
                            }
                        }


                        // The sample is checked as Boolean, then Int64, then Decimal. Any other
                        // value, such as text, a date or another numeric type, falls through to a
                        // string column.
                        if (tuDo is Boolean)
                        {
                            dt.Columns.Add(col_name, typeof(Boolean));//cột kiểu bool
                            continue;
                        }

                        if (tuDo is Int64)
                        {
                            dt.Columns.Add(col_name, typeof(Int64));//cột kiểu Int64
                            continue;
                        }

                        if (tuDo is Decimal)
                        {
                            dt.Columns.Add(col_name, typeof(Decimal));//cột kiểu Decimal
                            continue;
                        }

                        dt.Columns.Add(col_name, typeof(string));//cột kiểu string
                    }
                    else
                    {
                        dt.Columns.Add(col_name, typeof(string));//cột kiểu string
                    }


                }

                // Convert.ToInt32(true) is 1, so with a header row the data starts one row below
                // the first used row. Without a header, it starts on the first used row itself.
                for (int iRow = worksheet.Dimension.Start.Row + Convert.ToInt32(FirstLineIsColumns); iRow <= worksheet.Dimension.End.Row; iRow++)
                {
                    // Every sheet row in the range yields one table row, including rows whose
                    // cells are all empty.
                    DataRow dr = dt.NewRow();
                    for (int iCol = worksheet.Dimension.Start.Column; iCol <= worksheet.Dimension.End.Column; iCol++)
                    {
                        object cellValue = worksheet.Cells[iRow, iCol].Value;



                        // Empty cells are skipped, so the matching field stays DBNull.
                        if (cellValue != null)
                        {
                            try
                            {
                                // Sheet column iCol is written to table column iCol - Start.Column. A value
                                // that does not fit the column type throws here and is logged
                                // instead of stopping the import.
                                dr[iCol - worksheet.Dimension.Start.Column] = cellValue;
                            }
                            catch
                            {
                                // Each failure is appended to what was already collected, and the
                                // entry ends in "-!". For example, text "abc" in sheet row 5,
                                // column 3 of an Int64 column adds ",input string=4 | not value
                                // convert= 3;value= Int64|abc-!". Here the row is reported as iRow
                                // - 1, while the column is the sheet column number.
                                string[] msg = new string[] { errorMessages, ",input string=", (iRow - 1).ToString(), " | not value convert= ", (iCol).ToString(), ";value= ", dt.Columns[iCol - worksheet.Dimension.Start.Column].DataType.ToString().Replace("System.", ""), "|", cellValue.ToString(), "-!" };
                                errorMessages = string.Concat(msg);
                            }
                        }
                    }

                    // The row is added even when some of its cells failed, and those fields remain
                    // DBNull.
                    dt.Rows.Add(dr);
                }
            }

            return dt;

        }

        /// <summary>
        /// The destination table's columns drive the copy. Source columns without a matching name
        /// are ignored, and destination columns without a source keep their current values. The
        /// default_* parameters serve as out targets for the parsers, so the values passed in are
        /// replaced before anything is written.
        /// </summary>
        public static bool IsValidExcelData(System.Data.DataRow sou, DataRow dec, DateTime default_date, decimal default_decimal, int default_int, Int16 default_int16)
        {

            // If a step throws, the method returns false at once. Columns copied before that point
            // stay written in dec.
            foreach (System.Data.DataColumn dc in dec.Table.Columns)
            {
                try
                {
                    if (sou.Table.Columns.Contains(dc.ColumnName))
                    {
                        if (sou[dc.ColumnName] != null)
                        {
                            if (sou[dc.ColumnName] != DBNull.Value)
                            {
                                if (sou[dc.ColumnName].ToString().Trim() != "")
                                {
                                    // Blank values and the two fixed digit strings are treated as
                                    // no value, so the destination field is left unchanged.
                                    if (sou[dc.ColumnName].ToString().Trim() != "999999999999999")
                                    {
                                        if (sou[dc.ColumnName].ToString().Trim() != "666666666666")
                                        {
                                            // Only String, DateTime, Decimal, Int32 and Int16
                                            // destination columns are filled. Columns of any other
                                            // type are skipped, and a failed parse also leaves the
                                            // field unchanged.
                                            if (dc.DataType == System.Type.GetType("System.String"))
                                            {
                                                dec[dc.ColumnName] = sou[dc.ColumnName].ToString().Trim();
                                            }
                                            else if (dc.DataType == System.Type.GetType("System.DateTime"))
                                            {
                                                // Dates are parsed with the '/' separator as
                                                // day/month/year, month/year or year only.
                                                if (Convert_Datetime_Form_Text(sou[dc.ColumnName].ToString(), '/', out default_date))
                                                {
                                                    // A parsed date equal to today is written only when
                                                    // the destination already has a value. For example,
                                                    // today's date in the source does not fill an empty
                                                    // DBNull destination field, but it does overwrite
                                                    // one that already holds a date.
                                                    if (default_date.CompareTo(DateTime.Today) != 0 || (dec[dc.ColumnName] != null && dec[dc.ColumnName] != DBNull.Value))
                                                    {
                                                        dec[dc.ColumnName] = default_date;
                                                    }
                                                }
                                            }
                                            else if (dc.DataType == System.Type.GetType("System.Decimal"))
                                            {
                                                if (Convert_Decimal_From_Text(sou[dc.ColumnName].ToString(), out default_decimal))
                                                {
                                                    dec[dc.ColumnName] = default_decimal;
                                                }
                                            }
                                            else if (dc.DataType == System.Type.GetType("System.Int32"))
                                            {
                                                if (Convert_Int_From_Text(sou[dc.ColumnName].ToString(), out default_int))
                                                {
                                                    dec[dc.ColumnName] = default_int;
                                                }
                                            }
                                            else if (dc.DataType == System.Type.GetType("System.Int16"))
                                            {
                                                if (Convert_Int16_From_Text(sou[dc.ColumnName].ToString(), out default_int16))
                                                {
                                                    dec[dc.ColumnName] = default_int16;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region convert to datatype - chuyển sang kiểu dữ liệu

        /// <summary>
        /// Returns whether Int16.TryParse succeeded. Text outside -32768..32767 gives false with 0.
        /// </summary>
        public static bool Convert_Int16_From_Text(string number, out Int16 type_int16)
        {
            try
            {
                return Int16.TryParse(number, out type_int16);
            }
            catch (System.Exception)
            {
                type_int16 = 0;

                return false;
            }
        }

        /// <summary>
        /// chuyển chuỗi sang kiểu Interger
        /// </summary>
        /// <param name="number">chuỗi cần chuyển</param>
        /// <param name="type_int">biến nhớ kiểu interger</param>
        /// <returns>trả về true hoặc false</returns>
        public static bool Convert_Int_From_Text(string number, out int type_int)
        {
            try
            {
                // Parses with the current culture, so group separators and signs follow that
                // culture's rules.
                return Int32.TryParse(number, out type_int);
            }
            catch (System.Exception)
            {
                type_int = 0;

                return false;
            }

        }

        /// <summary>
        /// chuyển chuỗi sang kiểu decimal
        /// </summary>
        /// <param name="number">chuỗi cần chuyển</param>
        /// <param name="type_decimal">biến nhớ kiểu decimal</param>
        /// <returns>trả về true hoặc false</returns>
        public static bool Convert_Decimal_From_Text(string number, out decimal type_decimal)
        {
            try
            {
                // Dots are turned into the current culture's decimal separator before parsing. For
                // example, "12.5" becomes "12,5" under a culture that uses a comma as its decimal
                // separator.
                return decimal.TryParse(number.Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out type_decimal);
            }
            catch (System.Exception)
            {
                // This branch is reached when number is null, because Replace is called on it
                // before parsing.
                type_decimal = 0.0m;
                return false;
            }
        }


        /// <summary>
        /// chuyển chuỗi sang kiểu datetime
        /// </summary>
        /// <param name="date_text">chuỗi cần chuyển</param>
        /// <param name="date_time">biến nhớ kiểu datetime</param>
        /// <returns>trả về true hoặc false</returns>
        public static bool Convert_Datetime_Form_Text(string date_text, out DateTime date_time)
        {
            try
            {
                // Unlike the overload below, this one accepts any format that DateTime.TryParse
                // understands in the current culture. On failure the out value is
                // DateTime.MinValue, not today.
                return DateTime.TryParse(date_text, out date_time);
            }
            catch (System.Exception)
            {
                date_time = DateTime.Today;

                return false;
            }
        }


        /// <summary>
        /// chuyển chuỗi sang kiểu datetime, theo cấu trúc ngày-tháng-năm
        /// </summary>
        /// <param name="date_text">chuỗi cần chuyển</param>
        /// <param name="ch">biến đổi ký tự ch về "/"</param>
        /// <param name="small_date_time">biến nhớ kiểu datetime</param>
        /// <returns>trả về true hoặc false</returns>
        public static bool Convert_Datetime_Form_Text(string date_text, char ch, out DateTime small_date_time)
        {
            // Every failing path returns today's date in the out parameter, together with false.
            DateTime minDate = DateTime.Today;
            // A parsed date is accepted only if it lies strictly between this value (1900-01-01)
            // and the next one (2500-01-01). So 1900-01-01 itself is rejected.
            DateTime maxDateRange = new DateTime(1900, 1, 1);
            DateTime minDateRange = new DateTime(2500, 1, 1);

            string[] p = new string[0];

            if (date_text != null) //check null
            {
                if (date_text != string.Empty) //check empty
                {
                    // Trimmed text shorter than 8 characters is rejected before splitting. For
                    // example, "03/2021" has 7 characters and fails.
                    if (date_text.Trim().Length >= 8)
                    {
                        //        '- convert DateTime string format
                        if (ch != '.')
                        {
                            // For any separator other than '.', the text is split on that
                            // character alone.
                            p = date_text.Split(ch);
                        }
                        else
                        {
                            // When '.' is given, the text is split on '/' first. Two parts trigger
                            // a re-split on '-', three to five parts give the same '/' split
                            // again, and any other count overwrites only the first element with
                            // the whole text.
                            p = date_text.Split('/');

                            if (p.Length == 2)
                            {
                                p = date_text.Split('-');
                            }
                            else if (p.Length == 3)
                            {
                                p = date_text.Split('/');
                            }
                            else if (p.Length == 4)
                            {
                                p = date_text.Split('/');
                            }
                            else if (p.Length == 5)
                            {
                                p = date_text.Split('/');
                            }
                            else
                            {
                                p[0] = date_text;
                            }
                        }

                        //            '- length for string is 3, order day-month-year
                        if (p != null)
                        {
                            // Three parts are read as day, month, year. Only the first four
                            // characters of the year part are used, so "15/03/2021 08:30" yields
                            // 2021-03-15 and the time is dropped.
                            if (p.Length == 3)
                            {
                                try
                                {
                                    // Invalid values, such as day 31 in February, a non-numeric
                                    // part or a year part shorter than four characters, throw here
                                    // and are caught as a false result.
                                    DateTime date = new DateTime(Convert.ToInt16(p[2].Trim().Substring(0, 4)), Convert.ToInt16(p[1].Trim()), Convert.ToInt16(p[0].Trim()));

                                    if (date.CompareTo(maxDateRange) > 0 && date.CompareTo(minDateRange) < 0)
                                    {
                                        small_date_time = date;
                                        return true;
                                    }
                                    else
                                    {
                                        small_date_time = minDate;
                                        return false;
                                    }
                                }
                                catch (System.Exception)
                                {
                                    small_date_time = minDate;
                                    return false;
                                }
                            }
                        }

                        //        'length for string is 2 order month-year
                        if (p != null)
                        {
                            if (p.Length == 2)
                            {
                                try
                                {
                                    // Two parts are read as month and year, with the day set to 1.
                                    // For example, "03/ 2021" has 8 characters and yields
                                    // 2021-03-01.
                                    DateTime date = new DateTime(Convert.ToInt16(p[1].Trim().Substring(0, 4)), Convert.ToInt16(p[0].Trim()), 1);//theo ngày trọng năm

                                    if (date.CompareTo(maxDateRange) > 0 && date.CompareTo(minDateRange) < 0)
                                    {
                                        small_date_time = date;
                                        return true;
                                    }
                                    else
                                    {
                                        small_date_time = minDate;
                                        return false;
                                    }
                                }
                                catch (System.Exception)
                                {
                                    small_date_time = minDate;
                                    return false;
                                }
                            }
                        }

                        //        'length for string is 1 order year
                        if (p != null)
                        {
                            if (p.Length == 1)
                            {
                                try
                                {
                                    // One part is read as a year from its first four characters,
                                    // giving 1 January. For example, "20210315" yields 2021-01-01.
                                    // Four or more parts match none of these branches and end at
                                    // the false return below.
                                    DateTime date = new DateTime(Convert.ToInt16(p[0].Trim().Substring(0, 4)), 1, 1);

                                    if (date.CompareTo(maxDateRange) > 0 && date.CompareTo(minDateRange) < 0)
                                    {
                                        small_date_time = date;
                                        return true;
                                    }
                                    else
                                    {
                                        small_date_time = minDate;
                                        return false;
                                    }
                                }
                                catch (System.Exception)
                                {
                                    small_date_time = minDate;
                                    return false;
                                }
                            }
                        }

                    }
                }

            }

            //        '- string convert to DateTime error

            small_date_time = minDate;

            return false;
        }
        #endregion



    }//end class
}//end namespace
