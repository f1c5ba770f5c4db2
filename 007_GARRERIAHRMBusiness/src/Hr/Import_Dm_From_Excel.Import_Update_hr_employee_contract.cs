/*
 * Merges employee contract rows from an imported sheet table into the contract table held by an
 * Hr_Employee_Contract object, matching on employee and contract. A sheet row is used only when
 * its employee appears in the List_Employee_Contract query result. Such a row is either added as a
 * new contract row or, when the caller passes detete as true, used to overwrite changed fields of
 * the existing contract. Added, modified and rejected sheet rows are tagged in their own
 * RecordUserName column with one of three class members, and the matching counter is incremented.
 * Parse results pass through shared class members, and all changes go to UpdateData once, after
 * the loop.
 */
using GARRERIA.Base.Systems;
using System;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR

{
    public partial class Import_Dm_From_Excel
    {
        /// <summary>
        /// Import dữ liệu từ tab------------- hr_employee_contract
        /// </summary>
        private bool Import_Update_hr_employee_contract(System.Data.DataTable dataTable, bool detete)
        {
            // Both the sheet table and the contract table are addressed with these names, so every
            // lookup, copy and skip test below depends on both tables using them.
            string EmployeeID = CommonTools.GetColumName(STT_TableColumn.EmployeeID);//"EmployeeID";
            string ContractID = CommonTools.GetColumName(STT_TableColumn.ContractID);//"ContractID";
            // Built from the main context and the current session user; its DataTable is where
            // rows are added or edited.
            GARRERIA.HRMBusiness.HR.Hr_Employee_Contract d = new Hr_Employee_Contract(_garreriaMain, Session.UserId);
            // The composite key lets the Rows.Find call further down match one contract by
            // employee and contract together. Without a primary key, DataRowCollection.Find throws
            // MissingPrimaryKeyException. Setting the key throws if the table already holds
            // duplicate pairs or nulls in these columns.
            d.DataTable.PrimaryKey = new System.Data.DataColumn[]{
                d.DataTable.Columns[EmployeeID],
                d.DataTable.Columns[ContractID]};

            string str = HRMBusiness.Resources.HrmSqlObject.List_Employee_Contract;
            System.Data.Common.DbCommand cmd = _garreriaMain.DbMain.GetSqlStringCommand(str);
            // This result is used only to test whether an employee exists; no values are read from
            // it.
            System.Data.DataTable Data_Contract = _garreriaMain.DbMain.LoadDataTable(cmd, HrmSqlObject.List_Employee_Contract);
            // The key is EmployeeID alone, so setting it throws if the query returns the same
            // employee more than once.
            Data_Contract.PrimaryKey = new System.Data.DataColumn[]{
                Data_Contract.Columns[CommonTools.GetColumName(STT_TableColumn.EmployeeID)]
            };
            // Each sheet row ends in one of four ways: a new contract row; an update of an
            // existing one; no action when the contract exists and detete is false or nothing
            // changed; or a not-found mark.
            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values throws
                // DeletedRowInaccessibleException.
                if (row.RowState != System.Data.DataRowState.Deleted)
                {
                    if (row != null)
                    {
                        // A missing column, or an EmployeeID that is DBNull, empty or only
                        // whitespace, sends the row straight to the not-found marking at the end
                        // of the loop body.
                        if (dataTable.Columns.Contains(EmployeeID) &&
                            row[EmployeeID] != null &&
                            row[EmployeeID] != System.DBNull.Value &&
                            row[EmployeeID].ToString().Trim().Length > 0
                            && !string.IsNullOrEmpty(row[EmployeeID].ToString().Trim()) &&
                            !string.IsNullOrWhiteSpace(row[EmployeeID].ToString().Trim())
                            )
                        {
                            #region tìm nhân viên trên lưới
                            // A missing or blank ContractID also falls through to the not-found
                            // marking, even when the employee itself exists.
                            if (dataTable.Columns.Contains(ContractID) &&
                                row[ContractID] != null &&
                                row[ContractID] != System.DBNull.Value &&
                                row[ContractID].ToString().Trim().Length > 0
                                && !string.IsNullOrEmpty(row[ContractID].ToString().Trim()) &&
                                !string.IsNullOrWhiteSpace(row[ContractID].ToString().Trim()))
                            {
                                // The trimmed value is searched. For example, a cell holding ' E01
                                // ' is looked up as 'E01', so padding in the sheet does not hide a
                                // match. An employee absent from the list query is treated as not
                                // found.
                                if (Data_Contract.Rows.Find(
                                    new object[] { row[EmployeeID].ToString().Trim() })
                                    != null)
                                {
                                    #region điền lại dữ liệu
                                    // Null here means this employee has no contract with this
                                    // number yet, so the add branch runs; otherwise this existing
                                    // row is the one the update pass edits.
                                    System.Data.DataRow MasterRow = d.DataTable.Rows.Find(
                                        new object[] { row[EmployeeID].ToString().Trim(), row[ContractID].ToString().Trim() });
                                    #endregion
                                    if (MasterRow == null)
                                    {
                                        #region nếu chưa tìm thấy thì thêm mới
                                        // rowMaster receives only the sheet cells that pass the
                                        // checks below; any column without an accepted cell keeps
                                        // whatever AddNew gave it.
                                        System.Data.DataRow rowMaster = d.AddNew();
                                        foreach (System.Data.DataColumn dctcl in d.DataTable.Columns)
                                        {
                                            try
                                            {
                                                // A cell goes on only when the sheet has the column,
                                                // the value is not blank, and CommonFunc.IsNumeric
                                                // does not accept the trimmed text.
                                                if (
                                                    dataTable.Columns.Contains(dctcl.ColumnName)
                                                    && row[dctcl.ColumnName] != null
                                                    && row[dctcl.ColumnName] != System.DBNull.Value
                                                    && row[dctcl.ColumnName].ToString().Trim() != ""
                                                    && !CommonFunc.IsNumeric(row[dctcl.ColumnName].ToString().Trim())
                                                    )
                                                {
                                                    // The string IsNumeric extension is then checked
                                                    // with the English and the Vietnamese language
                                                    // codes; the cell continues only if neither accepts
                                                    // it.
                                                    if (!row[dctcl.ColumnName].ToString().Trim().IsNumeric(CommonTools.GetLanguage3Char(STT_App_Language.EN)) &&
                                                        !row[dctcl.ColumnName].ToString().Trim().IsNumeric(CommonTools.GetLanguage3Char(STT_App_Language.VI)))

                                                    {
                                                        // The target column's type picks the conversion.
                                                        // Strings are stored trimmed, and columns of any
                                                        // type other than String, DateTime, Decimal, Int32
                                                        // or Int16 are never written.
                                                        if (dctcl.DataType == System.Type.GetType("System.String"))
                                                        {
                                                            rowMaster[dctcl.ColumnName] = row[dctcl.ColumnName].ToString().Trim();
                                                        }
                                                        else if (dctcl.DataType == System.Type.GetType("System.DateTime"))
                                                        {
                                                            // The date is parsed with '/' as separator into the
                                                            // shared _Datetime member. A failed parse leaves the
                                                            // target column untouched instead of raising.
                                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(row[dctcl.ColumnName].ToString(), '/', out _Datetime))
                                                            {
                                                                rowMaster[dctcl.ColumnName] = _Datetime;
                                                            }
                                                        }
                                                        else if (dctcl.DataType == System.Type.GetType("System.Decimal"))
                                                        {
                                                            // The Decimal, Int32 and Int16 branches follow the
                                                            // same pattern, each reusing a class member (_Decim,
                                                            // _GroupType, _OrderNoPath) as its parse buffer.
                                                            // These values are only meaningful right after the
                                                            // call that set them.
                                                            if (Import_Excel_Base.Convert_Decimal_From_Text(row[dctcl.ColumnName].ToString(), out _Decim))
                                                            {
                                                                rowMaster[dctcl.ColumnName] = _Decim;
                                                            }

                                                        }
                                                        else if (dctcl.DataType == System.Type.GetType("System.Int32"))
                                                        {
                                                            if (Import_Excel_Base.Convert_Int_From_Text(row[dctcl.ColumnName].ToString(), out _GroupType))
                                                            {
                                                                rowMaster[dctcl.ColumnName] = _GroupType;
                                                            }
                                                        }
                                                        else if (dctcl.DataType == System.Type.GetType("System.Int16"))
                                                        {
                                                            if (Import_Excel_Base.Convert_Int16_From_Text(row[dctcl.ColumnName].ToString(), out _OrderNoPath))
                                                            {
                                                                rowMaster[dctcl.ColumnName] = _OrderNoPath;
                                                            }
                                                        }

                                                    }

                                                }

                                            }
                                            catch (Exception ex) { throw ex; }

                                        }

                                        // This marks the sheet row itself with the add outcome, so
                                        // the sheet table must have a RecordUserName column or
                                        // this indexer throws.
                                        row[CommonTools.GetColumName(STT_TableColumn.RecordUserName)] = _RecordUserName;

                                        row.EndEdit();
                                        // The counters are class members; this method only
                                        // increments them and never resets them.
                                        num_addnew++;
                                        #endregion
                                        // Without this continue, MasterRow would still be null
                                        // when detete is true, and the update pass would throw
                                        // NullReferenceException on it.
                                        continue;
                                    }
                                    // When detete is false, an existing contract is left as it is,
                                    // and the sheet row gets no outcome mark and no count.
                                    if (!detete)
                                        continue;

                                    #region cập nhật dữ liệu mới
                                    // The update pass applies the same cell acceptance tests as
                                    // the add pass, but writes only when the parsed value differs
                                    // from the stored one. A sheet row identical to the stored
                                    // contract therefore leaves MasterRow unmodified.
                                    foreach (System.Data.DataColumn dctcl in d.DataTable.Columns)
                                    {
                                        try
                                        {
                                            if (
                                                dataTable.Columns.Contains(dctcl.ColumnName)
                                                && row[dctcl.ColumnName] != null
                                                && row[dctcl.ColumnName] != System.DBNull.Value
                                                && row[dctcl.ColumnName].ToString().Trim() != ""
                                                && !CommonFunc.IsNumeric(row[dctcl.ColumnName].ToString().Trim())
                                                )
                                            {
                                                if (!row[dctcl.ColumnName].ToString().Trim().IsNumeric(CommonTools.GetLanguage3Char(STT_App_Language.EN)) &&
                                                    !row[dctcl.ColumnName].ToString().Trim().IsNumeric(CommonTools.GetLanguage3Char(STT_App_Language.VI)))

                                                {
                                                    // The two key columns are never written here; their
                                                    // values already equal the sheet values through the
                                                    // Find match.
                                                    if (dctcl.ColumnName != EmployeeID)
                                                    {
                                                        if (dctcl.ColumnName != ContractID)
                                                            if (dctcl.DataType == System.Type.GetType("System.String"))
                                                            {
                                                                // Stored text is compared with the trimmed cell. For
                                                                // example, stored 'Full time' and a cell 'Full time
                                                                // ' compare equal after trimming, so no write
                                                                // happens.
                                                                if (MasterRow[dctcl.ColumnName].ToString() != row[dctcl.ColumnName].ToString().Trim())
                                                                {
                                                                    MasterRow[dctcl.ColumnName] = row[dctcl.ColumnName].ToString().Trim();
                                                                }

                                                            }
                                                            else if (dctcl.DataType == System.Type.GetType("System.DateTime"))
                                                            {
                                                                if (Import_Excel_Base.Convert_Datetime_Form_Text(row[dctcl.ColumnName].ToString(), '/', out _Datetime))
                                                                {
                                                                    // A date is written only when the stored value is
                                                                    // neither null nor DBNull and differs from the
                                                                    // parsed one. A stored empty date is not replaced
                                                                    // here.
                                                                    if (MasterRow[dctcl.ColumnName] != null)
                                                                    {
                                                                        if (MasterRow[dctcl.ColumnName] != DBNull.Value)
                                                                        {
                                                                            if (System.Convert.ToDateTime(MasterRow[dctcl.ColumnName]).CompareTo(_Datetime) != 0)
                                                                            {
                                                                                MasterRow[dctcl.ColumnName] = _Datetime;
                                                                            }

                                                                        }

                                                                    }

                                                                }
                                                            }
                                                            else if (dctcl.DataType == System.Type.GetType("System.Decimal"))
                                                            {
                                                                if (Import_Excel_Base.Convert_Decimal_From_Text(row[dctcl.ColumnName].ToString(), out _Decim))
                                                                {
                                                                    // DBNull is tested first, so Convert.ToDecimal is
                                                                    // never called on an empty stored value; the
                                                                    // short-circuit OR then writes the parsed value.
                                                                    if (MasterRow[dctcl.ColumnName] == DBNull.Value || System.Convert.ToDecimal(MasterRow[dctcl.ColumnName]) != _Decim)
                                                                    {
                                                                        MasterRow[dctcl.ColumnName] = _Decim;
                                                                    }

                                                                }
                                                            }
                                                            else if (dctcl.DataType == System.Type.GetType("System.Int32"))
                                                            {
                                                                if (Import_Excel_Base.Convert_Int_From_Text(row[dctcl.ColumnName].ToString(), out _GroupType))
                                                                {
                                                                    // The same DBNull-first test guards Convert.ToInt32
                                                                    // on the stored value.
                                                                    if (MasterRow[dctcl.ColumnName] == DBNull.Value || System.Convert.ToInt32(MasterRow[dctcl.ColumnName]) != _GroupType)
                                                                    {
                                                                        MasterRow[dctcl.ColumnName] = _GroupType;
                                                                    }

                                                                }
                                                            }
                                                            else if (dctcl.DataType == System.Type.GetType("System.Int16"))
                                                            {
                                                                if (Import_Excel_Base.Convert_Int16_From_Text(row[dctcl.ColumnName].ToString(), out _OrderNoPath))
                                                                {
                                                                    // The same DBNull-first test guards Convert.ToInt16
                                                                    // on the stored value.
                                                                    if (MasterRow[dctcl.ColumnName] == DBNull.Value || System.Convert.ToInt16(MasterRow[dctcl.ColumnName]) != _OrderNoPath)
                                                                    {
                                                                        MasterRow[dctcl.ColumnName] = _OrderNoPath;
                                                                    }

                                                                }
                                                            }

                                                    }

                                                }
                                            }
                                        }
                                        catch (Exception ex) { throw ex; }
                                    }

                                    // A row counts as updated only when its RowState reads
                                    // Modified after the assignments. Rows in any other state get
                                    // no mark and no count.
                                    if ((MasterRow.RowState == System.Data.DataRowState.Modified))
                                    {
                                        // _RecordUserName_Nothing is the marker this method writes
                                        // for the updated outcome.
                                        row[CommonTools.GetColumName(STT_TableColumn.RecordUserName)] = _RecordUserName_Nothing;
                                        row.EndEdit();
                                        num_modifi++;
                                    }
                                    MasterRow.EndEdit();

                                    #endregion
                                    continue;
                                }
                            }
                            #endregion
                        }
                        #region không tìm thấy nhân viên
                        // This is reached by rows with a blank or missing employee, a blank or
                        // missing contract, or an employee absent from the list query. They are
                        // tagged with _RecordUserName_Curent and counted in num_notfound.
                        row[CommonTools.GetColumName(STT_TableColumn.RecordUserName)] = _RecordUserName_Curent;
                        row.EndEdit();
                        num_notfound++;
                        #endregion
                    }

                }
            }
            // Called once after all rows, so everything added or edited in d.DataTable is handed
            // over in one call. An exception inside the loop propagates before this line, and
            // nothing is handed over.
            d.UpdateData();
            // The only return value is true; failures surface as exceptions instead.
            return true;

        }
    }
}
