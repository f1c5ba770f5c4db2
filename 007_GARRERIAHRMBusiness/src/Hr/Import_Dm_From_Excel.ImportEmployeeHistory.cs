/*
 * Imports employee history entries from a spreadsheet table into the employee history table. It
 * adds new entries and can also update existing ones. ImportEmployeeHistory loads the stored
 * history, keyed by employee code plus date, and the employee list, keyed for existence checks. It
 * then walks each file row: rows that fail a check go through MarkNotFound, and valid rows are
 * added or merged column by column. Each handled file row gets a value in its CTRLSTATUS column
 * and bumps one of the class counters. All changes are saved in one UpdateData call at the end.
 */
namespace GARRERIA.HRMBusiness.HR
{
    using GARRERIA.Base.Systems;
    using GARRERIA.Global;
    using System;
    using System.Data;
    using System.Data.Common;

    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Passed to the Hr_Employee_History constructor when the stored history is loaded.
        /// </summary>
        private const string HistoryLoadArgument = "HISTORY_LOAD_ARGUMENT";
        /// <summary>
        /// A file cell whose trimmed text equals this value is treated like an empty cell: the
        /// column stays unset on a new entry and unchanged on an existing one.
        /// </summary>
        private const string IgnoredCellText = "IGNORED_CELL_TEXT";

        /// <summary>
        /// Returns true whenever it reaches the end; conversion or save errors propagate to the
        /// caller instead. With bl_allowModifi false, matching entries are left untouched, and
        /// their file rows get no status and no count.
        /// </summary>
        private bool ImportEmployeeHistory(DataTable dt_file, bool bl_allowModifi)
        {
            var v_manv = Hr_WorkingInfo.FN.EMPLOYEE_ID;
            var hrDm_datetime = Hr_WorkingInfo.FN.EMP_DATE;
            var hr_history = new Hr_Employee_History(v_main, HistoryLoadArgument);
            // A two-column key lets Rows.Find locate an entry by employee code and date, so one
            // employee can hold several entries on different dates.
            hr_history.DataTable.PrimaryKey = new DataColumn[] { hr_history.DataTable.Columns[v_manv], hr_history.DataTable.Columns[hrDm_datetime] };
            var sql = @" select [ID],[CODE] from Hr_Employee ";
            var dbCmd_emp = v_main.DbMain.GetSqlStringCommand(sql);
            var dt_emp = v_main.DbMain.LoadDataTable(dbCmd_emp, "TABLEEMP");
            // Keyed so each file row's trimmed code can be checked against existing employees with
            // a single Find.
            dt_emp.PrimaryKey = new DataColumn[] { dt_emp.Columns[Hr_WorkingInfo.FN.EMPLOYEE_ID] };

            foreach (DataRow row2 in dt_file.Rows)
            {
                // Only rows added or modified in dt_file are processed; unchanged rows get no
                // status and no count.
                if (row2.RowState == DataRowState.Unchanged)
                    continue;

                if (row2 == null) // nếu null thì thôi
                    continue;

                // Every failed check from here on marks the row not found, so that status also
                // covers missing columns, blank values and unparsable dates, not only unknown
                // employees.
                if (!dt_file.Columns.Contains(v_manv)) // nếu ko có cột mã thì thôi
                { MarkNotFound(row2); continue; }

                if (row2[v_manv] == null)
                { MarkNotFound(row2); continue; }

                if (row2[v_manv] == System.DBNull.Value)
                { MarkNotFound(row2); continue; }

                if (row2[v_manv].ToString().Trim().Length <= 0) // check nếu mã rỗng thì thôi
                { MarkNotFound(row2); continue; }

                if (!dt_file.Columns.Contains(hrDm_datetime)) //Check Ngày rỗng thì thôi
                { MarkNotFound(row2); continue; }

                if (row2[hrDm_datetime] == null)
                { MarkNotFound(row2); continue; }

                if (row2[hrDm_datetime] == System.DBNull.Value)
                { MarkNotFound(row2); continue; }
                if (row2[hrDm_datetime].ToString().Trim().Length <= 0)
                { MarkNotFound(row2); continue; }

                // The parsed tmp_datetime only proves the date is readable; the history lookup
                // below does not use it.
                if (!Import_Excel_Base.Convert_Datetime_Form_Text(row2[hrDm_datetime].ToString(), out tmp_datetime))
                { MarkNotFound(row2); continue; }

                if (dt_emp.Rows.Find(row2[v_manv].ToString().Trim()) == null)
                { MarkNotFound(row2); continue; }

                // The key is the trimmed code plus the date cell as it stands in the file row.
                var row = hr_history.DataTable.Rows.Find(new object[] { row2[v_manv].ToString().Trim(), row2[hrDm_datetime] });
                if (row == null) // check ID : nếu ID không nằm trong bảng
                {
                    // Columns that the file lacks or leaves blank keep whatever values AddNew
                    // gives them.
                    var _Hr_Employee_History_ = hr_history.AddNew();

                    //Nếu file excel không có đủ các cột thì ko ném bị lỗi
                    foreach (DataColumn column in hr_history.DataTable.Columns) // thực hiện cho từng cột trong bảng
                        try
                        {
                            if (!dt_file.Columns.Contains(column.ColumnName)) // kiểm tra cột trong file excel có tồn tại cột trong bảng chưa
                                continue;

                            if (row2[column.ColumnName] == null)
                                continue;

                            if (row2[column.ColumnName] == System.DBNull.Value) // kiểm tra giá trị rỗng
                                continue;

                            if (row2[column.ColumnName].ToString().Trim().Length <= 0)
                                continue;

                            if (row2[column.ColumnName].ToString().Trim() == IgnoredCellText)
                                continue;

                            // Columns of any type other than these five are never copied.
                            // Type.GetType("System.String") yields the same Type as
                            // typeof(string).
                            if (column.DataType == System.Type.GetType("System.String")) // nếu giá trị là string 
                            {
                                _Hr_Employee_History_[column.ColumnName] = row2[column.ColumnName].ToString().Trim();
                            }
                            else if (column.DataType == System.Type.GetType("System.DateTime")) // nếu giá trị là DateTime
                            {
                                // A value that fails to convert is skipped silently; it does not
                                // mark the row as not found.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row2[column.ColumnName].ToString(), out tmp_datetime))
                                    _Hr_Employee_History_[column.ColumnName] = tmp_datetime;
                            }
                            else if (column.DataType == System.Type.GetType("System.Decimal")) // nếu là decimal 
                            {
                                // The out targets are class-level fields that are overwritten for
                                // every column and every row.
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row2[column.ColumnName].ToString(), out f_Salary_Current))
                                    _Hr_Employee_History_[column.ColumnName] = f_Salary_Current;
                            }
                            else if (column.DataType == System.Type.GetType("System.Int32")) // nếu là int 
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row2[column.ColumnName].ToString(), out f_Current_WorkPlace_ID))
                                    _Hr_Employee_History_[column.ColumnName] = f_Current_WorkPlace_ID;
                            }
                            else if (column.DataType == System.Type.GetType("System.Int16")) // nếu là short 
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row2[column.ColumnName].ToString(), out f_Position_ID))
                                    _Hr_Employee_History_[column.ColumnName] = f_Position_ID;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            // Rethrowing ends the whole import before UpdateData runs, so rows
                            // handled earlier in this call remain only in the in-memory table.
                            throw ex;
                        }
                    // The new entry is counted even when only its key columns were filled.
                    row2[Hr_WorkingInfo.FN.CTRLSTATUS] = v_fstatus_addnew;
                    row2.EndEdit();
                    num_addnew++;
                }
                else
                {
                    if (!bl_allowModifi)
                        continue;

                    foreach (DataColumn column in hr_history.DataTable.Columns) // thực hiện cho từng cột trong bảng
                        try
                        {
                            if (!dt_file.Columns.Contains(column.ColumnName)) continue;
                            if (row2[column.ColumnName] == null) // kiểm tra giá trị rỗng
                                continue;

                            if (row2[column.ColumnName] == System.DBNull.Value) // kiểm tra giá trị rỗng
                                continue;

                            if (row2[column.ColumnName].ToString().Trim().Length <= 0)
                                continue;

                            if (row2[column.ColumnName].ToString().Trim() == IgnoredCellText)
                                continue;

                            // Key columns are never overwritten, so an update cannot move an entry
                            // to another employee or date.
                            if (column.ColumnName == v_manv)
                                continue;

                            if (column.ColumnName == hrDm_datetime)
                                continue;

                            if (column.DataType == System.Type.GetType("System.String"))
                            {
                                // Assigning only on a real difference keeps the row's state
                                // unchanged when the file matches. For example, stored "A1" and
                                // file " A1 " trims to "A1", so nothing is assigned and the row is
                                // not counted as updated.
                                if (row[column.ColumnName].ToString() != row2[column.ColumnName].ToString().Trim()) // kiểm tra giá trị trong bảng - trong file có khác ko ?
                                    row[column.ColumnName] = row2[column.ColumnName].ToString().Trim(); // gán giá trị 

                            }
                            else if (column.DataType == System.Type.GetType("System.DateTime"))
                            {
                                // A stored date that is null or DBNull is never filled from the
                                // file; only existing dates get replaced.
                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row2[column.ColumnName].ToString(), out tmp_datetime)) // kiểm tra convert
                                    if (row[column.ColumnName] != null) // kiểm tra giá trị trong bảng
                                        if (row[column.ColumnName] != System.DBNull.Value)
                                            if (System.Convert.ToDateTime(row[column.ColumnName]).CompareTo(tmp_datetime) != 0) // kiểm tra giá trị trong bảng - trong file có khác ko ?
                                                row[column.ColumnName] = tmp_datetime; //gán thời gian
                            }
                            else if (column.DataType == System.Type.GetType("System.Decimal"))
                            {
                                // For example, if the file value converts to 1500 and 1500 is
                                // already stored, nothing is assigned.
                                if (Import_Excel_Base.Convert_Decimal_From_Text(row2[column.ColumnName].ToString(), out f_Salary_Current)) // kiểm tra convert
                                    if (System.Convert.ToDecimal(row[column.ColumnName]) != f_Salary_Current) // kiểm tra giá trị trong bảng - trong file có khác ko ?
                                        row[column.ColumnName] = f_Salary_Current;  //gán giá trị
                            }
                            else if (column.DataType == System.Type.GetType("System.Int32"))
                            {
                                if (Import_Excel_Base.Convert_Int_From_Text(row2[column.ColumnName].ToString(), out f_Current_WorkPlace_ID))// kiểm tra convert
                                    if (System.Convert.ToInt32(row[column.ColumnName]) != f_Current_WorkPlace_ID)// kiểm tra giá trị trong bảng - trong file có khác ko ?
                                        row[column.ColumnName] = f_Current_WorkPlace_ID; //gán giá trị
                            }
                            else if (column.DataType == System.Type.GetType("System.Int16"))
                            {
                                if (Import_Excel_Base.Convert_Int16_From_Text(row2[column.ColumnName].ToString(), out f_Position_ID))// kiểm tra convert
                                    if (System.Convert.ToInt16(row[column.ColumnName]) != f_Position_ID)// kiểm tra giá trị trong bảng - trong file có khác ko ?
                                        row[column.ColumnName] = f_Position_ID; //gán giá trị
                            }
                        }
                        catch (System.Exception ex)
                        {
                            throw ex;
                        }
                    // Only a row in Modified state is counted. If the same code and date appear
                    // twice in the file and the first added the entry, the second finds that Added
                    // row, so it is neither marked nor counted.
                    if (row.RowState == DataRowState.Modified)
                    {
                        row2[Hr_WorkingInfo.FN.CTRLSTATUS] = v_fstatus_update;
                        row2.EndEdit();
                        num_modifi++;
                    }
                    row.EndEdit();
                }
            }

            // One save writes every entry added or changed during the loop.
            hr_history.UpdateData();
            return true;
        }

        /// <summary>
        /// Records a rejected file row: it writes the not-found status into CTRLSTATUS, ends the
        /// edit and increments num_notfound.
        /// </summary>
        private void MarkNotFound(DataRow row2)
        {
            row2[Hr_WorkingInfo.FN.CTRLSTATUS] = v_fstatus_notfound;
            row2.EndEdit();
            num_notfound++;
        }
    }
}
