/*
 * Loads, validates and imports rows of the employee import table held in DataTable inside DataSet
 * under TableName. LoadData or LoadEmptyData fill that table, and ImportData appends rows to it
 * from an Excel-derived table through AddNew. CheckBusinessRules calls SetActionRoleForEachRow
 * first, so the per-row required, numeric and Id checks can throw before the duplicate NICKNAME
 * scan runs. The filter value manhanvienQuery is shared state: it selects the query variant on
 * load and is written into each row during validation. Row counters start at 2 and advance once
 * per processed row.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Global;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using System.Collections.Generic;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        public override void LoadData()
        {
            // With an empty manhanvienQuery the base stored query name is used; otherwise "_Query"
            // is appended, so a name X becomes X_Query.
            string query = Base.Systems.StoreList.HR_EMPLOYEE_INFO_IMPORT_LOAD_ALL_SP;
            if (!string.IsNullOrEmpty(manhanvienQuery))
                query = query + "_Query";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(query);
            // The filter is passed as a string parameter in both cases, even when it is empty and
            // the base query runs.
            GARRERIAMain.DbMain.AddInParameter(cmd, Hr_List_Fee_Allowance_Info.P_FROM_DATE, DbType.String, manhanvienQuery);
            // Clearing first stops the reload from appending to rows already held, since
            // LoadDataSet fills the same named table again.
            if (DataTable != null)
                DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            // Re-reading the table from DataSet keeps DataTable pointing at the filled table,
            // which matters on the first load when DataTable is still null.
            DataTable = DataSet.Tables[TableName];
        }

        public override void LoadEmptyData()
        {
            // Fills the table from the select query with no filter parameter; LoadOtherDm is
            // called only after DataTable is set.
            string sSql = Base.Systems.StoreList.HR_EMPLOYEE_INFO_IMPORT_SELECT;
            GARRERIAMain.DbMain.LoadDataSet(GARRERIAMain.DbMain.GetSqlStringCommand(sSql), DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }

        public override void CheckBusinessRules()
        {
            // Per-row checks run first and throw on the first bad row, so the duplicate scan below
            // runs only when every row passed them.
            SetActionRoleForEachRow();
            bool isAutoNumber = Convert.ToBoolean(GARRERIAMain.SystemVars["IsAutoID"]);
            // Maps each NICKNAME seen so far to the FIRST_NAME of its first row, so a later
            // duplicate can name the row it clashes with.
            Hashtable IdTables = new Hashtable();
            // Collects every duplicate message so that all duplicates are reported together in one
            // exception after the loop.
            string str_row_ise = string.Empty;
            int row = 2;
            foreach (DataRow dr in DataTable.Rows)
            {
                // Deleted rows are skipped because reading their current values would throw.
                if (dr.RowState != DataRowState.Deleted)
                {
                    // The value is written only when the column exists, so tables without it still
                    // validate.
                    if (dr.Table.Columns.Contains(HRMResourceManager.HR_TEN_NHOM_KHOI))
                        dr[HRMResourceManager.HR_TEN_NHOM_KHOI] = manhanvienQuery;
                    if (isAutoNumber)
                    {
                        // For this one customer setting the Ids are only trimmed; for every other
                        // setting RemoveUnicode is also applied to the trimmed text.
                        if (GARRERIAMain.Customer == CustomerCollection.A_LORVODEX)
                        {
                            dr[Hr_Employee.EMPLOYEE_ID] = dr[Hr_Employee.EMPLOYEE_ID].ToString().Trim();
                            dr[Hr_Employee.GCC_ID] = dr[Hr_Employee.GCC_ID].ToString().Trim();
                        }
                        else
                        {
                            dr[Hr_Employee.EMPLOYEE_ID] = RemoveUnicode(dr[Hr_Employee.EMPLOYEE_ID].ToString().Trim());
                            dr[Hr_Employee.GCC_ID] = RemoveUnicode(dr[Hr_Employee.GCC_ID].ToString().Trim());
                        }

                        dr.EndEdit();

                    }
                    // Empty NICKNAME values are not tracked, so any number of rows may leave it
                    // blank without being flagged.
                    if (!StringUtils.StringEqual(dr[Hr_Employee.NICKNAME].ToString(), ""))
                    {
                        // The first occurrence wins: if rows with FIRST_NAME A and then B both
                        // have NICKNAME N, N maps to A and B's row is the one given the error
                        // naming A.
                        if (!IdTables.ContainsKey(dr[Hr_Employee.NICKNAME].ToString()))
                            IdTables.Add(dr[Hr_Employee.NICKNAME].ToString(), dr[Hr_Employee.FIRST_NAME].ToString());
                        else
                            if (Convert.ToBoolean(GARRERIAMain.SystemVars["IsCheckDuplicateIdImport"]))
                            {
                                // The message parts are a localized duplicate label, the error
                                // marker, this row's FIRST_NAME, a separator, the first row's
                                // FIRST_NAME, a separator, another localized label and the
                                // repeated NICKNAME.
                                string[] arrStr = new string[8]{
                        GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.HRMModuleCollection.M_IMPORT, HRMResourceManager.HR_TRUNG_MA),
                        Hr_List_Status_Import.BUSINESS_ERROR,
                        dr[Hr_Employee.FIRST_NAME].ToString(),
                        Base.Systems.HRMResourceManager.COLON_2P_SPACE,
                        IdTables[dr[Hr_Employee.NICKNAME].ToString()].ToString(),
                        HRMResourceManager.COLON_2P_SPACE,
                        GARRERIAMain.ResourceManager.GetLocalizedText(Base.Systems.HRMModuleCollection.M_IMPORT, HRMResourceManager.HR_MA_CHUC_DANH),
                        dr[Hr_Employee.NICKNAME].ToString()};
                                string mess = StringUtils.Concat(arrStr);
                                // The error is also stored on the row itself, so each duplicate
                                // row carries its own status and message besides the combined
                                // exception.
                                dr[Hr_Employee.STATUS] = Hr_List_Status_Import.ERROR;
                                dr[Hr_Employee.ERROR_DESCRIBE] = mess;
                                // Messages are appended with no separator between them.
                                str_row_ise = StringUtils.Concat(str_row_ise, mess);
                                dr.EndEdit();
                            }
                    }
                    // Counts only non-deleted rows; after the loop the counter holds 2 plus that
                    // count.
                    row += 1;
                }
            }
            if (!StringUtils.StringEqual(str_row_ise, string.Empty))
            {
                // Thrown only when duplicate checking is on and at least one duplicate was found;
                // the row argument is the final counter, not the position of one particular
                // duplicate.
                throw new GARRERIAException(null, str_row_ise, TableName, Hr_Employee.NICKNAME, row);
            }

        }
        /// <summary>
        /// Walks every row in order and throws GARRERIAException on the first failed check, passing
        /// the row counter as the position.
        /// </summary>
        private void SetActionRoleForEachRow()
        {
            isCheckAddNew = (true ? true : false);
            isCheckEdit = (true ? true : false);
            isCheckDelete = (true ? true : false);
            bool isAutoAcceptIdInBusiness = false;
            // The Id checks below apply only when an IdField is named and its type is SysVar.
            if (IdField.Length > 0)
            {
                if (IdFieldType == GARRERIAFieldType.SysVar)
                {
                    isAutoAcceptIdInBusiness = true;
                }
            }
            // Advances once per row on both branches, so a row's position is its index in
            // DataTable.Rows plus 2; the third row is reported as 4.
            int row = 2;
            foreach (DataRow dr in DataTable.Rows)
            {
                if (dr.RowState == DataRowState.Added)
                    isCheckAddNew = (true ? true : false);
                else if (dr.RowState == DataRowState.Modified)
                    isCheckEdit = (true ? true : false);
                else if (dr.RowState == DataRowState.Deleted)
                    isCheckDelete = (true ? true : false);

                // IsValidRow chooses between the added or modified field checks and the delete
                // path below.
                if (IsValidRow(dr) == true)
                {


                    // Unchanged rows that pass IsValidRow get no field checks.
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified)
                    {
                        //Validate requried
                        foreach (FieldInfo f in FieldCollection)
                        {
                            // A required field present in the table must hold non-blank text after
                            // trimming, so "  " fails; required fields missing from the table are
                            // not checked.
                            if (f.IsRequired == true)
                            {
                                if (DataTable.Columns.IndexOf(f.FieldName) >= 0)
                                {
                                    if (dr[f.FieldName].ToString().Trim().Length == 0)
                                    {
                                        throw new GARRERIAException(null, GARRERIAExceptionCollection.REQUIRED_FIELD_EXCEPTION, TableNameOrig, f.FieldName, row);
                                    }
                                }
                            }

                            //Validate float, decimal, int
                            if (dr.Table.Columns.IndexOf(f.FieldName) >= 0)
                            {
                                // A non-null numeric value must parse as decimal; text such as
                                // "12a" makes decimal.Parse throw, and that exception leaves the
                                // method.
                                if (dr[f.FieldName] != DBNull.Value && f.FieldType == FieldInfoType.NUMERIC)
                                {
                                    if (DataTable.Columns.IndexOf(f.FieldName) >= 0)
                                    {
                                        try
                                        {
                                            if (decimal.Parse(dr[f.FieldName].ToString()) > decimal.MaxValue ||
                                                decimal.Parse(dr[f.FieldName].ToString()) < decimal.MinValue)
                                            {
                                                throw new GARRERIAException(null, GARRERIAExceptionCollection.INVALID_NUMBER_RANGE_EXCEPTION, TableNameOrig, f.FieldName, row);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw ex;
                                        }
                                    }
                                }

                            }
                        }
                        // Id checks run only when the Id comes from a system variable.
                        if (isAutoAcceptIdInBusiness == true)
                        {
                            // Removes every COLON_2P_SPACE sequence from the Id and writes the
                            // value back only when something was removed.
                            string s = dr[IdField].ToString().Replace(HRMResourceManager.COLON_2P_SPACE, string.Empty);
                            if (StringUtils.StringEqual(dr[IdField].ToString(), s) == false)
                            {
                                dr[IdField] = s;
                                dr.EndEdit();
                            }
                            // Without an EMPLOYEE_ID column a blank FIRST_NAME is rejected,
                            // otherwise a blank EMPLOYEE_ID is; both errors are reported against
                            // IdField.
                            if (DataTable.Columns.IndexOf(Hr_Employee.EMPLOYEE_ID) < 0)
                            {
                                if (StringUtils.StringEqual(dr[Hr_Employee.FIRST_NAME].ToString(), string.Empty))
                                {
                                    throw new GARRERIAException(null, GARRERIAExceptionCollection.IS_NOT_EMPTY_FIELD, TableNameOrig, IdField, row);
                                }
                            }
                            else
                                if (StringUtils.StringEqual(dr[Hr_Employee.EMPLOYEE_ID].ToString(), string.Empty))
                                {
                                    throw new GARRERIAException(null, GARRERIAExceptionCollection.IS_NOT_EMPTY_FIELD, TableNameOrig, IdField, row);
                                }

                            // NameField is optional; when it is set, its value in the row must not
                            // be empty.
                            if (!StringUtils.StringEqual(NameField, string.Empty))
                            {
                                if (StringUtils.StringEqual(dr[NameField].ToString(), string.Empty))
                                {
                                    throw new GARRERIAException(null, GARRERIAExceptionCollection.IS_NOT_EMPTY_FIELD, TableNameOrig, NameField, row);
                                }
                            }

                            //Check du lieu nhap
                            if (Functions.IsTiengViet(dr[IdField].ToString()))
                            {
                                // On the web the offending Id is shown in a message box first; in
                                // every case an Id for which Functions.IsTiengViet returns true is
                                // rejected with DATA_INVALID_UNI.
                                if (GARRERIAMain.IsWeb)
                                {
                                    GARRERIAMessageBox.ShowErrorMessage(dr[IdField].ToString());
                                }
                                throw new GARRERIAException(null, GARRERIAExceptionCollection.DATA_INVALID_UNI, TableNameOrig, IdField, row);
                            }



                            try
                            {
                                if (CheckIdStruct)
                                {
                                    // Added rows are checked by their current Id, while modified
                                    // rows use the Original version, so the Id is checked as
                                    // stored before the edit.
                                    if (dr.RowState == DataRowState.Added)
                                    {
                                        GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, Convert.ToString(dr[IdField]));
                                    }
                                    else
                                    {
                                        GARRERIAMain.IdManager.Validate(DataTable, TableNameOrig, Convert.ToString(dr[IdField, DataRowVersion.Original]));
                                    }
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                // IdManager's failure is rethrown with the same ExceptionID, now
                                // carrying this table, IdField and the row counter.
                                throw new GARRERIAException(null, ex.ExceptionID, TableNameOrig, IdField, row);
                            }
                        }
                    }
                    row += 1;
                }
                else
                {
                    //Validate Delete with Function
                    if (isAutoAcceptIdInBusiness == true)
                    {
                        // Deleted rows reach this path only when IsValidRow rejects them; their Id
                        // is read from the Original version because a deleted row has no current
                        // values.
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            try
                            {
                                if (CheckIdStruct)
                                {
                                    GARRERIAMain.IdManager.ValidateDelete(DataTable, TableNameOrig, Convert.ToString(dr[IdField, DataRowVersion.Original]));
                                }
                            }
                            catch (GARRERIAException ex)
                            {
                                throw new GARRERIAException(null, ex.ExceptionID, TableNameOrig, IdField, row);
                            }
                        }
                    }
                    row += 1;
                }

            }

        }


        public override void SetRole()
        {
            // Only one of the two function fields is set, depending on IsCheckSecurityNew.
            if (GARRERIAMain.IsCheckSecurityNew)
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_HR_EMPLOYEE_INFO_IMPORT;
            else
                GARRERIAFunction = GARRERIAFunctionCollection.HR_EMPLOYEE_INFO_IMPORT;




        }


        /// <summary>
        /// Copies each qualifying Excel row into DataTable, skips rows whose Id already exists, and
        /// then removes the copied rows from excelData.
        /// </summary>
        public override void ImportData(DataTable excelData, DataTable dm_template_detail)

        {

            //Set primarykey to search
            DataColumn[] keys = DataTable.PrimaryKey;
            // Making IdField the primary key lets Rows.Find look up existing Ids; setting it
            // throws if current rows already repeat an Id or hold null there.
            DataTable.PrimaryKey = new DataColumn[] { DataTable.Columns[IdField] };

            // Imported source rows are collected and deleted after the loop, because deleting them
            // while enumerating excelData.Rows would break the enumeration.
            List<DataRow> lstRow = new List<DataRow>();
            foreach (DataRow dr in excelData.Rows)
            {
                // Rows that fail Check_Required_Import against the template are skipped and stay
                // in excelData.
                if (Check_Required_Import(dr, dm_template_detail))
                {
                    if (excelData.Columns.IndexOf(IdField) >= 0)
                    {
                        // For STRING_UPPER Ids the lookup uses upper-cased, trimmed text, so "ab01
                        // " matches an existing "AB01"; a match skips the source row, leaving the
                        // existing row unchanged and the source row in excelData.
                        if (DataTable.Rows.Find(IdFieldType == FieldInfoType.STRING_UPPER ? (object)dr[IdField].ToString().ToUpper().Trim() : dr[IdField]) == null)
                        {
                            try
                            {
                                // Only columns present in both tables are copied into the new row.
                                DataRow newDR = AddNew();
                                foreach (DataColumn c in excelData.Columns)
                                {
                                    if (DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                                    {
                                        // This branch tests the type of the target column, not of
                                        // the source column; the branch below tests the source
                                        // column's type.
                                        if (DataTable.Columns[c.ColumnName].DataType == Type.GetType("System.DateTime"))
                                        {
                                            // Null, DBNull and values shorter than 8 characters
                                            // are left unset; longer values are parsed with '/' as
                                            // the separator, and a failed parse leaves the column
                                            // unset instead of throwing.
                                            if ((dr[c.ColumnName] != null) && (dr[c.ColumnName] != DBNull.Value))
                                                if (dr[c.ColumnName].ToString().Length >= 8)
                                                {
                                                    if (Import_Excel_Base.Convert_Datetime_Form_Text(dr[c.ColumnName].ToString(), '/', out ngay))
                                                    { newDR[c.ColumnName] = ngay; }
                                                }
                                        }
                                        else
                                        {
                                            newDR[c.ColumnName] = dr[c.ColumnName];
                                        }

                                    }
                                }

                                if (IdFieldType == FieldInfoType.STRING_UPPER)
                                {
                                    // The Id is normalised after copying so that the stored value
                                    // matches the form used for the lookup.
                                    newDR[IdField] = newDR[IdField].ToString().ToUpper().Trim();
                                }

                                newDR.EndEdit();
                                // The source row, not newDR, is recorded so that the loop below
                                // removes it from excelData.
                                lstRow.Add(dr);
                            }
                            catch (Exception ex)
                            {

                                throw ex;
                            }

                        }
                    }
                    else
                    {
                        // Without an Id column in the source no lookup is possible, so every row
                        // that passes the required check is added.
                        DataRow newDR = AddNew();
                        foreach (DataColumn c in excelData.Columns)
                        {
                            if (DataTable.Columns.IndexOf(c.ColumnName) >= 0)
                            {
                                // A source column that is not DateTime is copied directly here,
                                // even when the target column holds dates.
                                if (c.DataType == Type.GetType("System.DateTime"))
                                {
                                    if ((dr[c.ColumnName] != null) && (dr[c.ColumnName] != DBNull.Value))
                                        if (dr[c.ColumnName].ToString().Length >= 8)
                                        {
                                            if (Import_Excel_Base.Convert_Datetime_Form_Text(dr[c.ColumnName].ToString(), '/', out ngay))
                                            { newDR[c.ColumnName] = ngay; }
                                        }
                                }
                                else
                                {
                                    newDR[c.ColumnName] = dr[c.ColumnName];
                                }
                            }
                        }
                        newDR.EndEdit();
                        lstRow.Add(dr);

                    }
                }

            }
            foreach (var item in lstRow)
            {
                // Deleting rows in the Added state removes them at once, and AcceptChanges removes
                // the others, so excelData keeps only rows that were not imported, such as skipped
                // duplicates or rows that failed the required check.
                item.Delete();
            }
            excelData.AcceptChanges();


        }
    }
}
