using System;
using System.Data;
using GARRERIA.HRMBusiness.HR;

namespace GARRERIA.HRMUI.HR
{
    partial class FrmHr_ViewEmployee_V2
    {
        private bool ImportEmployeeRows(DataTable importTable, bool updateExisting)
        {
            string employeeColumn = Lookups.StringLookup.Get(4996);
            string secondKeyColumn = Lookups.StringLookup.Get(3645);
            string thirdKeyColumn = Lookups.StringLookup.Get(981839);
            Hr_Employee_Education education = new Hr_Employee_Education(this.GARRERIAMain, Lookups.StringLookup.Get(8117));
            DataTable educationTable = education.DataTable;
            DataColumn[] educationKey = new DataColumn[Lookups.IntLookup.Get(692868)];
            educationKey[Lookups.IntLookup.Get(692872)] = education.DataTable.Columns[employeeColumn];
            educationKey[Lookups.IntLookup.Get(692876)] = education.DataTable.Columns[secondKeyColumn];
            educationKey[Lookups.IntLookup.Get(692880)] = education.DataTable.Columns[thirdKeyColumn];
            educationTable.PrimaryKey = educationKey;
            Hr_Employee_Infor employeeInfo = new Hr_Employee_Infor(this.GARRERIAMain);
            DataTable employeeTable = employeeInfo.DataTable;
            DataColumn[] employeeKey = new DataColumn[Lookups.IntLookup.Get(692884)];
            employeeKey[Lookups.IntLookup.Get(692888)] = employeeInfo.DataTable.Columns[employeeColumn];
            employeeTable.PrimaryKey = employeeKey;
            foreach (DataRow row in importTable.Rows)
            {
                if ((int)row.RowState != Lookups.IntLookup.Get(692892))
                {
                    if (row != null)
                    {
                        if (importTable.Columns.Contains(employeeColumn))
                        {
                            if (row[employeeColumn] != null)
                            {
                                if (row[employeeColumn] != DBNull.Value)
                                {
                                    if (row[employeeColumn].ToString().Trim().Length > Lookups.IntLookup.Get(692896))
                                    {
                                        if (row[employeeColumn].ToString().Trim() != Lookups.StringLookup.Get(1752501))
                                        {
                                            if (row[employeeColumn].ToString().Trim() != Lookups.StringLookup.Get(1752510))
                                            {
                                                if (importTable.Columns.Contains(secondKeyColumn))
                                                {
                                                    if (row[secondKeyColumn] != null)
                                                    {
                                                        if (row[secondKeyColumn] != DBNull.Value)
                                                        {
                                                            if (row[secondKeyColumn].ToString().Trim().Length > Lookups.IntLookup.Get(692900))
                                                            {
                                                                if (row[secondKeyColumn].ToString().Trim() != Lookups.StringLookup.Get(1752501))
                                                                {
                                                                    if (row[secondKeyColumn].ToString().Trim() != Lookups.StringLookup.Get(1752510))
                                                                    {
                                                                        if (importTable.Columns.Contains(thirdKeyColumn))
                                                                        {
                                                                            if (row[thirdKeyColumn] != null)
                                                                            {
                                                                                if (row[thirdKeyColumn] != DBNull.Value)
                                                                                {
                                                                                    if (row[thirdKeyColumn].ToString().Trim().Length > Lookups.IntLookup.Get(692904))
                                                                                    {
                                                                                        if (row[thirdKeyColumn].ToString().Trim() != Lookups.StringLookup.Get(1752501))
                                                                                        {
                                                                                            if (row[thirdKeyColumn].ToString().Trim() != Lookups.StringLookup.Get(1752510))
                                                                                            {
                                                                                                DataRowCollection employeeRows = employeeInfo.DataTable.Rows;
                                                                                                object[] employeeValues = new object[Lookups.IntLookup.Get(692908)];
                                                                                                employeeValues[Lookups.IntLookup.Get(692912)] = row[employeeColumn].ToString().Trim();
                                                                                                if (employeeRows.Find(employeeValues) != null)
                                                                                                {
                                                                                                    DataRowCollection educationRows = education.DataTable.Rows;
                                                                                                    object[] educationValues = new object[educationKey.Length];
                                                                                                    educationValues[Lookups.IntLookup.Get(692920)] = row[employeeColumn].ToString().Trim();
                                                                                                    educationValues[Lookups.IntLookup.Get(692924)] = row[secondKeyColumn].ToString().Trim();
                                                                                                    educationValues[Lookups.IntLookup.Get(692880)] = row[thirdKeyColumn].ToString().Trim();
                                                                                                    DataRow existingRow = educationRows.Find(educationValues);
                                                                                                    if (existingRow == null)
                                                                                                    {
                                                                                                        DataRow newRow = education.AddNew();
                                                                                                        foreach (DataColumn column in education.DataTable.Columns)
                                                                                                        {
                                                                                                            try
                                                                                                            {
                                                                                                                if (importTable.Columns.Contains(column.ColumnName))
                                                                                                                {
                                                                                                                    if (row[column.ColumnName] != null)
                                                                                                                    {
                                                                                                                        if (row[column.ColumnName] != DBNull.Value)
                                                                                                                        {
                                                                                                                            if (row[column.ColumnName].ToString().Trim() != "")
                                                                                                                            {
                                                                                                                                if (row[column.ColumnName].ToString().Trim() != Lookups.StringLookup.Get(33837))
                                                                                                                                {
                                                                                                                                    if (row[column.ColumnName].ToString().Trim() != Lookups.StringLookup.Get(1752501))
                                                                                                                                    {
                                                                                                                                        if (row[column.ColumnName].ToString().Trim() != Lookups.StringLookup.Get(1752510))
                                                                                                                                        {
                                                                                                                                            if (column.DataType == Type.GetType(Lookups.StringLookup.Get(207441)))
                                                                                                                                            {
                                                                                                                                                newRow[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                                                                                                                            }
                                                                                                                                            else if (column.DataType != Type.GetType(Lookups.StringLookup.Get(207468)))
                                                                                                                                            {
                                                                                                                                                if (column.DataType == Type.GetType(Lookups.StringLookup.Get(207499)))
                                                                                                                                                {
                                                                                                                                                    if (TryParseDecimal(row[column.ColumnName].ToString(), out decimalValue))
                                                                                                                                                    {
                                                                                                                                                        newRow[column.ColumnName] = decimalValue;
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                                else if (column.DataType == Type.GetType(Lookups.StringLookup.Get(365396)))
                                                                                                                                                {
                                                                                                                                                    if (TryParseInt(row[column.ColumnName].ToString(), out parsedInt))
                                                                                                                                                    {
                                                                                                                                                        newRow[column.ColumnName] = parsedInt;
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                                else if (column.DataType == Type.GetType(Lookups.StringLookup.Get(387286)))
                                                                                                                                                {
                                                                                                                                                    if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(row[column.ColumnName].ToString(), out parsedInt16))
                                                                                                                                                    {
                                                                                                                                                        newRow[column.ColumnName] = parsedInt16;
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
                                                                                                            catch (Exception ex)
                                                                                                            {
                                                                                                                throw ex;
                                                                                                            }
                                                                                                        }
                                                                                                        row.EndEdit();
                                                                                                        continue;
                                                                                                    }
                                                                                                    if (!updateExisting)
                                                                                                    {
                                                                                                        continue;
                                                                                                    }
                                                                                                    foreach (DataColumn column in education.DataTable.Columns)
                                                                                                    {
                                                                                                        try
                                                                                                        {
                                                                                                            if (importTable.Columns.Contains(column.ColumnName))
                                                                                                            {
                                                                                                                if (row[column.ColumnName] != null)
                                                                                                                {
                                                                                                                    if (row[column.ColumnName] != DBNull.Value)
                                                                                                                    {
                                                                                                                        if (row[column.ColumnName].ToString().Trim() != "")
                                                                                                                        {
                                                                                                                            if (row[column.ColumnName].ToString().Trim() != Lookups.StringLookup.Get(33837))
                                                                                                                            {
                                                                                                                                if (column.ColumnName != employeeColumn)
                                                                                                                                {
                                                                                                                                    if (column.ColumnName != secondKeyColumn)
                                                                                                                                    {
                                                                                                                                        if (column.ColumnName != thirdKeyColumn)
                                                                                                                                        {
                                                                                                                                            if (row[column.ColumnName].ToString().Trim() != Lookups.StringLookup.Get(1752501))
                                                                                                                                            {
                                                                                                                                                if (row[column.ColumnName].ToString().Trim() != Lookups.StringLookup.Get(1752510))
                                                                                                                                                {
                                                                                                                                                    if (column.DataType == Type.GetType(Lookups.StringLookup.Get(207441)))
                                                                                                                                                    {
                                                                                                                                                        if (existingRow[column.ColumnName].ToString() != row[column.ColumnName].ToString().Trim())
                                                                                                                                                        {
                                                                                                                                                            existingRow[column.ColumnName] = row[column.ColumnName].ToString().Trim();
                                                                                                                                                        }
                                                                                                                                                    }
                                                                                                                                                    else if (column.DataType != Type.GetType(Lookups.StringLookup.Get(207468)))
                                                                                                                                                    {
                                                                                                                                                        if (column.DataType == Type.GetType(Lookups.StringLookup.Get(207499)))
                                                                                                                                                        {
                                                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Decimal_From_Text(row[column.ColumnName].ToString(), out decimalValue))
                                                                                                                                                            {
                                                                                                                                                                if (existingRow[column.ColumnName] == DBNull.Value || Convert.ToDecimal(existingRow[column.ColumnName]) != decimalValue)
                                                                                                                                                                {
                                                                                                                                                                    existingRow[column.ColumnName] = decimalValue;
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                        else if (column.DataType == Type.GetType(Lookups.StringLookup.Get(365396)))
                                                                                                                                                        {
                                                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int_From_Text(row[column.ColumnName].ToString(), out parsedInt))
                                                                                                                                                            {
                                                                                                                                                                if (existingRow[column.ColumnName] == DBNull.Value || Convert.ToInt32(existingRow[column.ColumnName]) != parsedInt)
                                                                                                                                                                {
                                                                                                                                                                    existingRow[column.ColumnName] = parsedInt;
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                        else if (column.DataType == Type.GetType(Lookups.StringLookup.Get(387286)))
                                                                                                                                                        {
                                                                                                                                                            if (GARRERIA.HRMBusiness.HR.Import_Excel_Base.Convert_Int16_From_Text(row[column.ColumnName].ToString(), out parsedInt16))
                                                                                                                                                            {
                                                                                                                                                                if (existingRow[column.ColumnName] == DBNull.Value || Convert.ToInt16(existingRow[column.ColumnName]) != parsedInt16)
                                                                                                                                                                {
                                                                                                                                                                    existingRow[column.ColumnName] = parsedInt16;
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
                                                                                                        catch (Exception ex)
                                                                                                        {
                                                                                                            throw ex;
                                                                                                        }
                                                                                                    }
                                                                                                    if ((int)existingRow.RowState == Lookups.IntLookup.Get(692928))
                                                                                                    {
                                                                                                        row.EndEdit();
                                                                                                    }
                                                                                                    existingRow.EndEdit();
                                                                                                    continue;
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
                        row.EndEdit();
                    }
                }
            }
            education.UpdateData();
            return Lookups.IntLookup.Get(692932) != 0;
        }
    }
}
