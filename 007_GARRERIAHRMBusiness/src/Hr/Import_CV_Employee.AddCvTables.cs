/*
 * Maps the rows of sheets read from an imported CV workbook into the employee detail tables this
 * class holds. Each Add_Table_ method walks its sheet's rows and skips rows in Deleted state and
 * rows whose required columns are absent or fail Check_IsValid. For each remaining row it adds a
 * row to its target table, and Import_Excel_Base.IsValidExcelData copies and converts the cells
 * into it. All methods share the dtDateImport, decImportValue, iImportValue and shImportValue
 * fields as scratch values for conversion. Add_Table_Hr_Work_Info also matches existing work
 * records by key and effect date, seeds new records from an earlier one, and can update matches in
 * place.
 */
#region using System
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Data;
#endregion

#region using Base
using GARRERIA.Base.Classes;
using GARRERIA.Global;
using GARRERIA.Tools;
#endregion

#region using DevExpress
using DevExpress.Xpo;
#endregion

#region using GARRERIA


#endregion

#region using GARRERIA.HRM
/*Các using chuyên biệt cho Business tại đây*/
using static GARRERIA.Base.Define.Constants;
using DevExpress.Xpo.DB;

#endregion

namespace GARRERIA.HRMBusiness.HR
{
    /// <summary>
    /// Nhan vien doi tuong import
    /// </summary>
    public partial class Import_CV_Employee : ObjectBase
    {

        #region Import CV
        /// <summary>
        /// Adds a dtEducation row for each sheet row whose full name, changed name and date of
        /// birth all pass Check_IsValid. Rows lacking any of them are skipped without being
        /// reported. Returns false at the first row whose cells fail conversion, and the rows after
        /// it are not read.
        /// </summary>
        private bool Add_Table_CV(DataTable dtSource, bool bOverwrite, string sKey)
        {
            //personal_information
            string sFullName_EM = "Full Name(CAPITAL LETTERS)",
                   sChanged_Name = "Change Name", sDate_Of_Birth = "Date of Birth";
            foreach (DataRow row in dtSource.Rows)
            {
                // Deleted rows are passed over first because reading their cells by column name
                // would throw DeletedRowInaccessibleException.
                if (row.RowState == DataRowState.Deleted) continue;
                if (row == null) continue;
                //tao phan import
                if (!dtSource.Columns.Contains(sFullName_EM) || !Check_IsValid(row[sFullName_EM])) continue;
                if (!dtSource.Columns.Contains(sChanged_Name) || !Check_IsValid(row[sChanged_Name])) continue;
                if (!dtSource.Columns.Contains(sDate_Of_Birth) || !Check_IsValid(row[sDate_Of_Birth])) continue;
                DataRow rDR = dtEducation.AddNew();
                // IsValidExcelData fills rDR from the sheet row, using the shared scratch fields
                // for parsed dates and numbers; a false result ends this sheet's import.
                if (!Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue))
                {
                    return false;
                }               
            }
            return true;
        }

        /// <summary>
        /// Follows the same pattern as Add_Table_CV, but requires the foreign-language list and
        /// native-language columns and adds its rows to dtCerfitication. It returns false on the
        /// first failed conversion.
        /// </summary>
        private bool Add_Table_List_Language(DataTable dtSource, bool bOverwrite, string sKey)
        {
            string sList_Foreign_Language = "List of Foreign Language",
                   sNative_same_personal = "Native/not the same as personal information";
            foreach (DataRow row in dtSource.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (row == null) continue;
                //tao phan import
                if (!dtSource.Columns.Contains(sList_Foreign_Language) || !Check_IsValid(row[sList_Foreign_Language])) continue;
                if (!dtSource.Columns.Contains(sNative_same_personal) || !Check_IsValid(row[sNative_same_personal])) continue;
                DataRow rDR = dtCerfitication.AddNew();
                if (!Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires the date and feedback columns before adding a row to dtHealth. It stops with
        /// false on the first row that fails conversion.
        /// </summary>
        private bool Add_Table_Health_Check(DataTable dtSource, bool bOverwrite, string sKey)
        {
            string sDate_Check = "Date", 
                   sPatient_Feedback = "Feedback";
            foreach (DataRow row in dtSource.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (row == null) continue;
                //tao phan import
                if (!dtSource.Columns.Contains(sDate_Check) || !Check_IsValid(row[sDate_Check])) continue;
                if (!dtSource.Columns.Contains(sPatient_Feedback) || !Check_IsValid(row[sPatient_Feedback])) continue;
                DataRow rDR = dtHealth.AddNew();
                if (!Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Requires full name and date of birth and adds to dtContact. The conversion result is
        /// stored in b but not checked, so every qualifying row is processed and the method returns
        /// true.
        /// </summary>
        private bool Add_Table_Emergencylist(DataTable dtSource, bool bOverwrite, string sKey)
        {
            string sFull_Name = "Full Name",
                   sDate_Of_Birth = "Date of Birth";
            foreach (DataRow row in dtSource.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (row == null) continue;
                //tao phan import
                if (!dtSource.Columns.Contains(sFull_Name) || !Check_IsValid(row[sFull_Name])) continue;
                if (!dtSource.Columns.Contains(sDate_Of_Birth) || !Check_IsValid(row[sDate_Of_Birth])) continue;
                DataRow rDR = dtContact.AddNew();
                bool b = Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue);
            }
            return true;
        }

        /// <summary>
        /// Requires work place, start time and effect date. A dtHistory row is added only when
        /// Effect From also parses with DateTime.TryParse under the current culture. Conversion
        /// results are not checked, and the only return value is true.
        /// </summary>
        private bool Add_Table_Hr_Employee_History(DataTable dtSource, bool bOverwrite, string sKey)
        {
            string sWork_Place = "Work Place(Company)",
                   sStart_Work = "Start Work Time(Dd/mm/YYYY)",
                   sEffect_From = "Effect From";
            foreach (DataRow row in dtSource.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (row == null) continue;
                //tao phan import
                if (!dtSource.Columns.Contains(sWork_Place) || !Check_IsValid(row[sWork_Place])) continue;
                if (!dtSource.Columns.Contains(sStart_Work) || !Check_IsValid(row[sStart_Work])) continue;
                if (!dtSource.Columns.Contains(sEffect_From) || !Check_IsValid(row[sEffect_From])) continue;
                // dtDateParse is a shared field used here only as the TryParse output; an effect
                // date that does not parse skips the row silently.
                if (DateTime.TryParse(row[sEffect_From].ToString().Trim(), out dtDateParse))
                {
                    DataRow rDR = dtHistory.AddNew();
                    bool b = Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue);
                }
            }
            return true;
        }

        /// <summary>
        /// Both year-named columns must hold values that pass Check_IsValid before a row is added
        /// to dtRewards; conversion results are not checked.
        /// </summary>
        private bool Add_Table_Rewards_Faults(DataTable dtSource, bool bOverwrite, string sKey)
        {
			string sYear_1 = "2018",
				   sYear_2 = "2019";
            foreach (DataRow row in dtSource.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                if (row == null) continue;
                //tao phan import
                if (!dtSource.Columns.Contains(sYear_1) || !Check_IsValid(row[sYear_1])) continue;
                if (!dtSource.Columns.Contains(sYear_2) || !Check_IsValid(row[sYear_2])) continue;
             
                DataRow rDR = dtRewards.AddNew();
                bool b = Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue);
            }
            return true;
        }

        /// <summary>
        /// No column is required here: every row not in Deleted state yields a new dtPolitics row,
        /// and the method returns true.
        /// </summary>
        private bool Add_Table_Hr_Employee_Politics(DataTable dtSource, bool bOverwrite, string sKey)
        {
            foreach (DataRow row in dtSource.Rows)
            {
                if (row.RowState == DataRowState.Deleted ) continue;
                if (row == null) continue;
                //tao phan import              
                DataRow rDR = dtPolitics.AddNew();
                bool b = Import_Excel_Base.IsValidExcelData(row, rDR, dtDateImport, decImportValue, iImportValue, shImportValue);
            }
            return true;
        }


        /// <summary>
        /// Merges work rows into dtWork, keyed by sKey and Effect From. A sheet row with a new key
        /// and date becomes a new record; it first inherits the columns of an existing record dated
        /// on or before it, then takes the sheet's values. A matching record is updated column by
        /// column only when bOverwrite is true and is otherwise left untouched. Returns false only
        /// if copying inherited values throws.
        /// </summary>
        private bool Add_Table_Hr_Work_Info(DataTable dtSource, bool bOverwrite, string sKey)
        {
            string sEffect_From = "Effect From";
            // dsCheck_Notnull is a copy taken before the loop, so records added during this import
            // are not used as inheritance sources. The search below reads it in row order and
            // stops at the first later date, so it picks the right record only when rows are
            // sorted ascending by Effect From.
            DataTable dsCheck_Notnull = dtWork.DataTable.Copy();
            // For each row of dtWork in Deleted state, one row is removed from the front of the
            // copy.
            foreach(DataRow row in dtWork.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted ) //nếu bị xóa thì bỏ qua, bỏ qua validate
                {
                    dsCheck_Notnull.Rows.RemoveAt(0);
                }
            }
            foreach (DataRow rowExcel in dtSource.Rows)
            {
                if (rowExcel.RowState == DataRowState.Deleted ) continue; //nếu bị xóa thì bỏ qua, bỏ qua validate
                if (rowExcel == null) continue;
                if (!dtSource.Columns.Contains(sEffect_From) || !Check_IsValid(rowExcel[sEffect_From])) continue;
                if (DateTime.TryParse(rowExcel[sEffect_From].ToString(), out dtDateParse))
                {
                    // Rows.Find needs dtWork's primary key to be the key column followed by the
                    // Effect From column, and it throws MissingPrimaryKeyException if the table
                    // has no primary key.
                    DataRow r = dtWork.DataTable.Rows.Find(new object[] { sKey, rowExcel[sEffect_From] });
                    if (r == null)
                    {
                        DataRow rToAdd = null;
                        int iIndex = -1;
                        DateTime dtEffect = Convert.ToDateTime(rowExcel[sEffect_From]);
                        // Finds the last snapshot row dated on or before dtEffect, across all
                        // keys. For example, with snapshot dates 1 Jan, 1 Jun and 1 Dec and an
                        // import dated 15 Mar: at i=0, iIndex=0 and no break; at i=1, 15 Mar is
                        // earlier, so iIndex drops back to 0. A date before every row gives -1, as
                        // does an empty snapshot.
                        for (int i = 0; i < dsCheck_Notnull.Rows.Count; i++)
                        {
                            iIndex = i;
                            if (dtEffect.CompareTo(Convert.ToDateTime(dsCheck_Notnull.Rows[i][sEffect_From].ToString())) < 0)
                            {
                                iIndex--;
                                break;
                            }
                        }
                        //Add dòng
                        DataRow rDR = dtWork.AddNew();
                        // The inherited and imported values are held as a pending edit, and
                        // EndEdit below commits them only when IsValidExcelData reports success.
                        rDR.BeginEdit();
                        if (iIndex >= 0)
                        {
                            rToAdd = dsCheck_Notnull.Rows[iIndex];
                            foreach (DataColumn colExcel in rDR.Table.Columns)
                            {
                                try
                                {
                                    if (rToAdd.Table.Columns.Contains(colExcel.ColumnName))
                                    {
                                        // oid and Effect From are not copied, so the new record
                                        // does not take the source record's oid or date.
                                        if (colExcel.ColumnName != "oid" && colExcel.ColumnName != sEffect_From) //Những trường này bỏ qua ko lấy
                                        {
                                            rDR[colExcel.ColumnName] = rToAdd[colExcel.ColumnName];
                                        }
                                    }
                                }
                                catch
                                {
                                    // A failed copy returns false at once, leaving later sheet
                                    // rows unprocessed.
                                    return false;
                                }
                            }
                        }
                        //Fill value
                        if (Import_Excel_Base.IsValidExcelData(rowExcel, rDR, dtDateImport, decImportValue, iImportValue, shImportValue)) //nếu convert OK thì save
                        {
                            rDR.EndEdit();
                        }
                    }
                    else if (bOverwrite) //Update nếu tồn tại (tất cả Trường)
                    {
                        // Only columns present in both tables and holding a trimmed value that is
                        // not blank, Empty or sDone are written. Blank cells never clear existing
                        // data. Effect From is never changed because it is part of the lookup key.
                        foreach (DataColumn col in dtWork.DataTable.Columns)
                        {
                            try
                            {
                                if (rowExcel.Table.Columns.Contains(col.ColumnName)) //Nếu excel có trường thì mới tìm trong excel
                                {
                                    if (rowExcel[col.ColumnName] != null)
                                    {
                                        if (rowExcel[col.ColumnName] != DBNull.Value)
                                        {
                                            if (rowExcel[col.ColumnName].ToString().Trim() != "" && rowExcel[col.ColumnName].ToString().Trim() != Empty && rowExcel[col.ColumnName].ToString().Trim() != sDone)
                                            {
                                                if (col.ColumnName != sEffect_From)
                                                {
                                                    if (col.DataType == typeof(System.String))
                                                    {
                                                        // Strings are trimmed and written only when they
                                                        // differ from the stored text.
                                                        if (r[col.ColumnName].ToString() != rowExcel[col.ColumnName].ToString().Trim())
                                                        {
                                                            r[col.ColumnName] = rowExcel[col.ColumnName].ToString().Trim();
                                                        }
                                                    }
                                                    else if (col.DataType == typeof(System.DateTime))
                                                    {
                                                        // These dates are parsed with
                                                        // Convert_Datetime_Form_Text using DateSeparator,
                                                        // while the lookup date above was parsed under the
                                                        // current culture.
                                                        if (Import_Excel_Base.Convert_Datetime_Form_Text(rowExcel[col.ColumnName].ToString(), DateSeparator, out dtDateImport))
                                                        {
                                                            // A parsed date equal to today is written only if
                                                            // the record already has a value in that column; any
                                                            // other parsed date is written. For example, today's
                                                            // date arriving for an empty column leaves it empty.
                                                            if (dtDateImport.CompareTo(DateTime.Today) != 0 || (r[col.ColumnName] != null && r[col.ColumnName] != DBNull.Value))
                                                            {
                                                                r[col.ColumnName] = dtDateImport;
                                                            }
                                                        }
                                                    }
                                                    else if (col.DataType == typeof(decimal))
                                                    {
                                                        if (Import_Excel_Base.Convert_Decimal_From_Text(rowExcel[col.ColumnName].ToString(), out decImportValue))
                                                        {
                                                            // If the stored value is DBNull, Convert.ToDecimal
                                                            // throws InvalidCastException, and the catch below
                                                            // rethrows it to the caller; the int and short
                                                            // branches behave the same way.
                                                            if (!Convert.ToDecimal(r[col.ColumnName]).Equals(decImportValue))
                                                            {
                                                                r[col.ColumnName] = decImportValue;
                                                            }
                                                        }
                                                    }
                                                    else if (col.DataType == typeof(int))
                                                    {
                                                        if (Import_Excel_Base.Convert_Int_From_Text(rowExcel[col.ColumnName].ToString(), out iImportValue))
                                                        {
                                                            if (Convert.ToInt32(r[col.ColumnName]) != iImportValue)
                                                            {
                                                                r[col.ColumnName] = iImportValue;
                                                            }
                                                        }
                                                    }
                                                    else if (col.DataType == typeof(short))
                                                    {
                                                        if (Import_Excel_Base.Convert_Int16_From_Text(rowExcel[col.ColumnName].ToString(), out shImportValue))
                                                        {
                                                            if (Convert.ToInt16(r[col.ColumnName]) != shImportValue)
                                                            {
                                                                r[col.ColumnName] = shImportValue;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // The catch only rethrows, so any exception in the overwrite
                                // branch propagates out of the method instead of returning false.
                                throw;
                            }
                        }
                        r.EndEdit();
                    }
                }
            }
            // Rows whose Effect From does not parse, and matching rows when bOverwrite is false,
            // are skipped without affecting the result.
            return true;
        }
        #endregion  
    }
}
