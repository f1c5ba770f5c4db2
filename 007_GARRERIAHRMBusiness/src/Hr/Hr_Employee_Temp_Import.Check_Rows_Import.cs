/*
 * Checks one row read from an import file against a table that describes each column's expected
 * data type, and reports whether any value fails to convert. Blank string and numeric cells are
 * written back into the row as an empty string or zero, so the row is changed in place. Checking
 * stops at the first bad value, so columns after it are not normalized.
 */
using System;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base;
using System.Linq.Expressions;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        private bool Check_Rows_Import(DataRow DataRow_Read, DataTable __DataTable_Import_File)
        {
            // Walks the columns of the row's own table, so the loop order is the read file's
            // column order, and the first failing column ends the whole check.
            foreach (DataColumn MaColumn_Read in DataRow_Read.Table.Columns)
            {
                //lay ten cot
                string ColumnName_Read = MaColumn_Read.ColumnName;

                DataRow MaRow_Import;
                // Find looks up by the primary key, so the definition table needs a key on the
                // column name; a column with no definition row gives null and is not checked.
                MaRow_Import = __DataTable_Import_File.Rows.Find(ColumnName_Read); // ten cot chính là key nên tìm nhanh theo key

                if (MaRow_Import != null)
                {
                    // The upper-cased type text is compared exactly with the resource strings, so
                    // it matches only when a resource equals that upper-case text; an unmatched
                    // type leaves the cell unchecked.
                    string DataType = MaRow_Import["DataType"].ToString().ToUpper();

                    if (DataType == Properties.Resources.String_Text)
                    {
                        //Datatype la string
                        if (DataRow_Read[ColumnName_Read] == DBNull.Value || DataRow_Read[ColumnName_Read].ToString().Trim() == string.Empty)
                        {
                            // Empty text or DBNull becomes an empty string; non-blank text is kept
                            // as it is and never fails.
                            DataRow_Read[ColumnName_Read] = string.Empty;
                        }
                    }
                    else if (DataType == Properties.Resources.Number_Decimal)
                    {
                        //Datatype la decimal
                        if (DataRow_Read[ColumnName_Read] == DBNull.Value || DataRow_Read[ColumnName_Read].ToString().Trim() == string.Empty)
                        {
                            DataRow_Read[ColumnName_Read] = 0.0;
                        }
                        else
                        {
                            // The converted value is discarded; the conversion only tests the
                            // text. For example, "12.5" converts under a culture using a dot
                            // decimal separator, while "abc" throws and the method reports an
                            // error.
                            try
                            {
                                decimal Value_Read = Convert.ToDecimal(DataRow_Read[ColumnName_Read]);
                            }
                            catch (Exception ex)
                            {
                                return true;
                            }
                        }
                    }
                    else if (DataType == Properties.Resources.Number_Int32)
                    {
                        //Datatype la interger
                        if (DataRow_Read[ColumnName_Read] == DBNull.Value || DataRow_Read[ColumnName_Read].ToString().Trim() == string.Empty)
                        {
                            DataRow_Read[ColumnName_Read] = 0;
                        }
                        else
                        {
                            // "3000000000" exceeds Int32 and throws an overflow, which counts as
                            // an error just like a format failure.
                            try
                            {
                                int Value_Read = Convert.ToInt32(DataRow_Read[ColumnName_Read]);
                            }
                            catch (Exception ex)
                            {
                                return true;
                            }
                        }
                    }
                    else if (DataType == Properties.Resources.Number_Int16)
                    {
                        //Datatype la interger
                        if (DataRow_Read[ColumnName_Read] == DBNull.Value || DataRow_Read[ColumnName_Read].ToString().Trim() == string.Empty)
                        {
                            DataRow_Read[ColumnName_Read] = 0;
                        }
                        else
                        {
                            // The Int16 range is -32768 to 32767, so "40000" fails here although
                            // it would pass the Int32 check.
                            try
                            {
                                Int16 Value_Read = Convert.ToInt16(DataRow_Read[ColumnName_Read]);
                            }
                            catch (Exception ex)
                            {
                                return true;
                            }
                        }
                    }
                    else if (DataType == Properties.Resources.Date_Time)
                    {
                        //Datatype la ngay thang
                        if (DataRow_Read[ColumnName_Read] != DBNull.Value && DataRow_Read[ColumnName_Read].ToString().Trim() != string.Empty)
                        {
                            // Blank dates are left as they are, with no default written; only
                            // non-blank text is parsed, using '/' as the separator.
                            try
                            {
                                Import_Excel_Base.Convert_Datetime_Form_Text(DataRow_Read[ColumnName_Read].ToString(), '/', out ce2075305a4c29e4be64b70fe9e26a39e);
                            }
                            catch (Exception ex)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            // Reached only when every defined column was blank or converted without an exception.
            return false;
        }
    }
}
