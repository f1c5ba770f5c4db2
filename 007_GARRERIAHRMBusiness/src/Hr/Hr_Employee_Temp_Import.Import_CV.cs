/*
 * Imports staged employee rows from DataSet.Tables[TableName] into the HR tables, one staging row
 * at a time, and returns how many rows became new employees. For each row it settles an employee
 * ID and skips IDs that already exist. It then rejects the row if its identity number is
 * malformed, duplicated or blacklisted, or if its enroll number is already in use, and writes each
 * outcome into RESULT_CODE and RESULT_DESC. An accepted row is spread over seven business objects
 * by copying same-named columns, with a shared effective date and a running enroll number filled
 * in. The seven objects are saved together through UpdateObjectList and cleared after every row,
 * whatever the outcome.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using GARRERIA.Base.Utilities;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;

using GARRERIA.HRMBusiness.PR;
using GARRERIA.Base.Business;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
      
        /// <summary>
        /// Returns the number of staging rows saved as new employees. Rejected or already-present
        /// rows are not counted, but they still get a RESULT_CODE. date_defaul is the effective
        /// date used when a row gives no EFFECTIVEDATE of its own. list_employee_error is emptied
        /// first and then built up as entries ending in ';', with fields split by '$$$' (or ':' for
        /// enroll number clashes), so the caller sees only this run's errors.
        /// </summary>
        public int Import_CV(ref string list_employee_error, DateTime date_defaul)
        {
            // Numeric seed for a generated employee ID; it is only used for rows whose Employee_ID
            // is blank.
            decimal Pr_key;
            int count = 0;
            // Next enroll number given to a new employee_other row. It is set from the table
            // maximum below and raised by 10 after each saved row.
            int EnrollNumber = 0;

            try
            {
                list_employee_error = string.Empty;
                string strEmployeeID = string.Empty;
                string key = string.Empty;
                // The HR_KEY value is used as the numeric format string passed to ToString, and
                // the HR_KEYNO_FORMAT value as the literal prefix, when IDs are generated in the
                // loop.
                string strKeyFormat = GARRERIAMain.SystemVars["HR_KEY"].ToString();
                string strKeyNumberFormat = GARRERIAMain.SystemVars["HR_KEYNO_FORMAT"].ToString();
                string strSQL = "";
                DbCommand MyCommand = null;

                // The highest enroll number is read once, before the loop, and every number for
                // the run is then derived in memory; the table is not queried again during the
                // import.
                strSQL = "SELECT  MAX(EnrollNumber) FROM Hr_Employee_Other";

                MyCommand = GARRERIAMain.DbMain.GetSqlStringCommand(strSQL);

                object val = GARRERIAMain.DbMain.ExecuteScalar(MyCommand);

                // Fallback for an empty table: MAX returns NULL, which ExecuteScalar gives back as
                // DBNull, so both checks below fail and the first new employee gets 11.
                EnrollNumber = 11;

                if (val != null)
                {
                    if (val != DBNull.Value)
                    {
                        // Example: a stored maximum of 250 makes the first new employee 260 and
                        // the next one 270, because the counter steps by 10 on each successful
                        // row.
                        EnrollNumber = Convert.ToInt32(val);
                        EnrollNumber = EnrollNumber + 10;
                    }
                }

                // Each business object is opened with its own DataTable. A primary key is set on
                // every table so Rows.Find can look rows up and so each table's unique constraint
                // rejects two rows with the same key values.
                Hr_Employee_Infor _employee = new Hr_Employee_Infor(GARRERIAMain, true, true);
                DataTable tbEmployee = _employee.DataTable;
                tbEmployee.PrimaryKey = new DataColumn[] { _employee.DataTable.Columns["Employee_ID"] };

                Hr_Employee_Other _employee_other = new Hr_Employee_Other(GARRERIAMain, true, true);
                DataTable tbEmployee_other = _employee_other.DataTable;
                tbEmployee_other.PrimaryKey = new DataColumn[] { _employee_other.DataTable.Columns["Employee_ID"] };

                Hr_Employee_Status _employee_status = new Hr_Employee_Status(GARRERIAMain, true, true);
                DataTable tbEmployee_status = _employee_status.DataTable;
                // Status rows are keyed by employee and StartDate, so the StartDate preset from
                // _date below is part of that key.
                tbEmployee_status.PrimaryKey = new DataColumn[] { _employee_status.DataTable.Columns["Employee_ID"], _employee_status.DataTable.Columns["StartDate"] };
                // check_businessRule is switched on here only for status, position and contract;
                // the other four objects keep their own setting.
                _employee_status.check_businessRule = true;

                Hr_Employee_Position _employee_position = new Hr_Employee_Position(GARRERIAMain, true, true);
                DataTable tbEmployee_position = _employee_position.DataTable;
                // Position rows are keyed by employee, organization and RowKey. The copy loops
                // below never take a staging column whose name is exactly ROWKEY.
                tbEmployee_position.PrimaryKey = new DataColumn[] { _employee_position.DataTable.Columns["Employee_ID"], _employee_position.DataTable.Columns["Organization_ID"], _employee_position.DataTable.Columns["RowKey"] };
                _employee_position.check_businessRule = true;

                Hr_Employee_Contract _employee_contract = new Hr_Employee_Contract(GARRERIAMain, true, true);
                DataTable tbEmployee_contract = _employee_contract.DataTable;
                // Contract rows are keyed by employee and ContractStartDate, so the start date set
                // below also decides key uniqueness.
                tbEmployee_contract.PrimaryKey = new DataColumn[] { _employee_contract.DataTable.Columns["Employee_ID"], _employee_contract.DataTable.Columns["ContractStartDate"] };
                _employee_contract.check_businessRule = true;

                String COL_EMPLOYEE_ID = "Employee_ID";
                String COL_DISTRICT_ID = "DISTRICT_ID";
                String COL_PROVINCES_ID = "PROVINCES_ID";

                Hr_Employee_Education _employee_education = new Hr_Employee_Education(GARRERIAMain, true, true);
                DataTable tbEmployee_education = _employee_education.DataTable;
                // Education rows are keyed by employee, district and province, using the three
                // name constants declared just above.
                tbEmployee_education.PrimaryKey = new DataColumn[] { _employee_education.DataTable.Columns[COL_EMPLOYEE_ID], _employee_education.DataTable.Columns[COL_DISTRICT_ID], _employee_education.DataTable.Columns[COL_PROVINCES_ID] };

                Pr_Employee_Salary_Base _employee_salary_base = new Pr_Employee_Salary_Base(GARRERIAMain, true, true);
                DataTable tbEmployee_salary_base = _employee_salary_base.DataTable;
                // Salary base rows are keyed by employee and EffectiveDate.
                tbEmployee_salary_base.PrimaryKey = new DataColumn[] { _employee_salary_base.DataTable.Columns["Employee_ID"], _employee_salary_base.DataTable.Columns["EffectiveDate"] };

                // The collection lets UpdateObjectList save all seven objects as one group per
                // staging row, and lets the finally block clear all of them. It is rebuilt on each
                // call of this method.
                m_objCollection = new GARRERIACollection<ObjectBase>();
                m_objCollection.Add(_employee);
                m_objCollection.Add(_employee_position);
                m_objCollection.Add(_employee_contract);
                m_objCollection.Add(_employee_status);
                m_objCollection.Add(_employee_other);
                m_objCollection.Add(_employee_education);
                m_objCollection.Add(_employee_salary_base);

                DataRow newdrow;
                String tmpSTr;
                DateTime _date;

                // The loop changes column values of staging rows but never adds or removes rows,
                // so enumerating Rows stays valid throughout.
                foreach (DataRow drow in DataSet.Tables[TableName].Rows)
                {
                    strEmployeeID = string.Empty;
                    // Deleted rows are skipped, since reading their current values would throw.
                    if (drow.RowState != DataRowState.Deleted)
                    {
                        //Lay Ma NV//
                        strEmployeeID = drow["Employee_ID"].ToString().Trim();
                        // A blank ID is generated and written back into the staging row. Every
                        // later step, including the existence check and the column copies,
                        // therefore sees the generated value.
                        if (strEmployeeID.Length == 0)
                        {
                            Pr_key = Functions.GetPr_key("Hr_Employee", GARRERIAMain);
                            // Example with a prefix of NV and a format of 0000: seed 42 gives
                            // NV0042. If that ID is taken, the loop tries NV0043, and so on, until
                            // Check_Employee_ID no longer reports a match.
                            key = strKeyNumberFormat + Pr_key.ToString(strKeyFormat);
                            while (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, key))
                            {
                                Pr_key = Pr_key + 1;
                                key = strKeyNumberFormat + Pr_key.ToString(strKeyFormat);
                            }
                            strEmployeeID = key;
                            drow["Employee_ID"] = strEmployeeID;
                        }

                        // A staging row whose Employee_ID is already in the in-memory employee
                        // table or already in use gets NO_CHANGE and creates no records. The lookup
                        // needs the primary key set on that table above.
                        if (_employee.DataTable.Rows.Find(drow["Employee_ID"].ToString().Trim()) == null && !Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, drow["Employee_ID"].ToString().Trim()))
                        {
                            // newdrow is reused, first as the out target of the identity duplicate
                            // check and then as the cursor for each new record.
                            newdrow = null;
                            // A continue inside this try still runs the finally block, so the
                            // objects are cleared for rejected rows too.
                            try
                            {
                                // The checks run in a fixed order: identity format, identity
                                // duplicate, blacklist, then enroll number. The first failure
                                // marks the row ERROR and moves to the next row, so a row reports
                                // at most one reason. The identity checks are skipped when the
                                // staging table has no IDENTITY_NO column or the value is empty.
                                if (drow.Table.Columns.Contains("IDENTITY_NO"))
                                {
                                    if (!string.Equals(drow["IDENTITY_NO"].ToString(), string.Empty))
                                    {
                                        //Kiem tra so CMT khong dung dinh dang//
                                        if (!Functions.Is_Identity(GARRERIAMain, drow["IDENTITY_NO"].ToString()))
                                        {
                                            // The entry has the form ID$$$full name$$$identity
                                            // number; the same layout is used for duplicate
                                            // identity entries.
                                            list_employee_error = list_employee_error + drow["Employee_ID"].ToString() + "$$$" + drow["FullName"].ToString() + "$$$" + drow["IDENTITY_NO"].ToString() + ";";

                                            //Neu khong duoc thi goi dong nay//
                                            drow["RESULT_CODE"] = Hr_List_Status_Import.ERROR;
                                            drow["RESULT_DESC"] = GARRERIAMain.ResourceManager.GetString("RESOURCE_MESSAGE_VALIDATE_IDENTITY_FORM");
                                            drow.EndEdit();

                                            continue;
                                        }
                                    }
                                }

                                //Kiem tra 1 nhan vien su dung 2 so CMT
                                if (drow.Table.Columns.Contains("IDENTITY_NO"))
                                {
                                    if (!string.Equals(drow["IDENTITY_NO"].ToString(), string.Empty))
                                    {
                                        // The check is given the in-memory employee data as well.
                                        // On a clash it hands back the holder's row in newdrow,
                                        // and that row's ID and fullname are what get reported.
                                        // The number is trimmed here but not in the format check.
                                        if (Hr_Employee_Infor.CheckIdentityNoDuplycate(GARRERIAMain, drow["Employee_ID"].ToString(), drow["IDENTITY_NO"].ToString().Trim(), _employee.DataSet, _employee.DataTable, out newdrow))
                                        {
                                            list_employee_error = list_employee_error + newdrow["Employee_ID"].ToString() + "$$$" + newdrow["fullname"].ToString() + "$$$" + drow["IDENTITY_NO"].ToString() + ";";

                                            //Neu khong duoc thi goi dong nay//
                                            drow["RESULT_CODE"] = Hr_List_Status_Import.ERROR;
                                            // The message shown on the row names the conflicting
                                            // identity number and the existing holder's ID and
                                            // name.
                                            drow["RESULT_DESC"] = "Số CMT [" + drow["IDENTITY_NO"].ToString() + "] đang được sử dụng bởi " + newdrow["Employee_ID"].ToString() + "$$$" + newdrow["fullname"].ToString();
                                            drow.EndEdit();

                                            continue;
                                        }
                                    }
                                }

                                //Kiem tra xem nhan vien co nam trong danh sach den khong//
                                tmpSTr = drow.Table.Columns.Contains("IDENTITY_NO") ? Hr_Employee_BlackList.CheckEmployeeBlackList(GARRERIAMain, drow["IDENTITY_NO"].ToString()) : string.Empty;
                                if (drow.Table.Columns.Contains("IDENTITY_NO"))
                                {
                                    if (!string.Equals(drow["IDENTITY_NO"].ToString(), string.Empty))
                                    {
                                        if (!string.Equals(tmpSTr, string.Empty))
                                        {
                                            list_employee_error = list_employee_error + tmpSTr + ";";

                                            drow["RESULT_CODE"] = Hr_List_Status_Import.ERROR;
                                            drow["RESULT_DESC"] = list_employee_error;
                                            drow.EndEdit();

                                            continue;
                                        }
                                    }
                                }
                                // A staging enroll number is checked only when it parses to a
                                // positive integer. Text that fails to parse leaves
                                // tmpEnrollNumber at 0, so the row passes this check and later
                                // keeps the generated number.
                                if (drow.Table.Columns.Contains("Enroll_Number"))
                                {
                                    if (!string.Equals(drow["Enroll_Number"].ToString(), string.Empty))
                                    {
                                        int tmpEnrollNumber = 0;
                                        bool bInt = int.TryParse(drow["Enroll_Number"].ToString(), out tmpEnrollNumber);
                                        if (tmpEnrollNumber > 0)
                                        {
                                            // The employee ID is passed along with the number; a
                                            // true result rejects the row, with an entry of the
                                            // form ID:number;
                                            if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, tmpEnrollNumber, drow["Employee_ID"].ToString()))
                                            {
                                                list_employee_error = list_employee_error + drow["Employee_ID"].ToString() + ":" + drow["Enroll_Number"].ToString() + ";";

                                                //Neu khong duoc thi goi dong nay//
                                                drow["RESULT_CODE"] = Hr_List_Status_Import.ERROR;
                                                drow["RESULT_DESC"] = "Số chấm công đang được sử dụng: " + drow["Enroll_Number"].ToString();
                                                drow.EndEdit();

                                                continue;
                                            }
                                        }
                                    }
                                }
                                // _date starts at the caller's default and is replaced by the
                                // staging EFFECTIVEDATE in the employee block, which runs first.
                                // Every later block reads _date, so moving the employee block
                                // after them would give those records the default date.
                                _date = date_defaul;

                                #region Tao hr_employee
                                // The contract status default is set before the copy loop, so a
                                // staging column with the same name overrides it.
                                newdrow = _employee.AddNew();
                                newdrow["Default_Contract_Status_ID"] = Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);
                                // Only columns found in both the target table and the staging
                                // table are considered. The switch compares an upper-cased copy of
                                // the name, so the case labels match however the column is
                                // spelled.
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;
                                    
                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            // A null or DBNull staging date falls back to
                                            // date_defaul. Otherwise the value is copied and also
                                            // becomes _date, so a row with its own EFFECTIVEDATE
                                            // passes it on to the position, status, contract and
                                            // salary base records.
                                            case "EFFECTIVEDATE":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                    newdrow[strColumnName] = date_defaul;
                                                else
                                                {
                                                    newdrow[strColumnName] = drow[strColumnName];
                                                    // If the staging value is text that is not a date,
                                                    // Convert.ToDateTime throws a FormatException. The
                                                    // GARRERIAException handlers do not catch that
                                                    // exception.
                                                    _date = Convert.ToDateTime(drow[strColumnName]);
                                                }
                                                break;
                                            // Null, blank or the auto-generate marker all resolve
                                            // to strEmployeeID, and any other value is copied as
                                            // given. The same rule is repeated for every target
                                            // table below, so all seven records share one employee
                                            // ID.
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            // Blank or auto-marker commune values are skipped
                                            // entirely. Otherwise the commune is copied and looked
                                            // up in the Hr_Employee_Address table of this object's
                                            // DataSet.
                                            case "TEMP_COMMUNES":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value) || (string.Equals(drow[strColumnName].ToString().Trim(), "")) || (string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO)))
                                                    break;

                                                newdrow[strColumnName] = drow[strColumnName];
                                                // Rows.Find matches on that table's primary key and
                                                // throws MissingPrimaryKeyException if none is set.
                                                // When no row matches, the district, province and
                                                // address stay as they are.
                                                DataRow myDataRow = DataSet.Tables["Hr_Employee_Address"].Rows.Find(newdrow[strColumnName].ToString());
                                                if (myDataRow != null)
                                                {
                                                    newdrow["TEMP_DISTRICT"] = myDataRow["DISTRICT_ID"];
                                                    newdrow["TEMP_PROVINCES"] = myDataRow["PROVINCES_ID"];
                                                    // Whether the lookup address is used as is or
                                                    // appended after a comma depends on column order. If
                                                    // TEMP_ADDRESS comes earlier and was already copied,
                                                    // staging 'Street 5' plus lookup 'Ward 2' gives
                                                    // 'Street 5,Ward 2'. If it comes later, the default
                                                    // branch then overwrites the combined text with the
                                                    // staging value.
                                                    if (newdrow["TEMP_ADDRESS"].ToString().Length == 0)
                                                    {
                                                        newdrow["TEMP_ADDRESS"] = myDataRow["ADDRESS"];
                                                        newdrow["TEMP_ADDRESS_E"] = myDataRow["ADDRESS_E"];
                                                    }
                                                    else
                                                    {
                                                        newdrow["TEMP_ADDRESS"] = newdrow["TEMP_ADDRESS"].ToString() + "," + myDataRow["ADDRESS"].ToString();
                                                        newdrow["TEMP_ADDRESS_E"] = newdrow["TEMP_ADDRESS_E"].ToString() + "," + myDataRow["ADDRESS_E"].ToString();
                                                    }
                                                }
                                                break;
                                           
                                            // A staging value is copied only when it is non-null,
                                            // non-blank after trimming and not the auto-generate
                                            // marker, so empty staging cells leave the table's own
                                            // default in place. The ROWKEY exclusion compares the
                                            // exact column name.
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(),DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                                if (!string.Equals(dcolumn.ColumnName,"ROWKEY"))
                                                                    newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo hr_employee

                                #region Tao hr_employee_other
                                newdrow = _employee_other.AddNew();
                                // The running enroll number is set first. The ENROLL_NUMBER case
                                // below replaces it only with a staging value that parses to an
                                // integer above 0, so blank, zero, negative or non-numeric cells
                                // keep the generated number.
                                newdrow["Enroll_Number"] = EnrollNumber;
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;

                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            case "ENROLL_NUMBER":
                                                //Neu khong lay Max EnrollNumer//
                                                int tmpEnrollValue = 0;
                                                // TryParse keeps text such as '12a' out; when the
                                                // test passes, the raw staging cell is copied rather
                                                // than the parsed integer.
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value) && int.TryParse(drow[strColumnName].ToString(), out tmpEnrollValue) && (tmpEnrollValue > 0))
                                                    newdrow[strColumnName] = drow[strColumnName];
                                                break;
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                            if (!string.Equals(dcolumn.ColumnName, "ROWKEY"))
                                                                newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo hr_employee_other

                                #region Tao hr_employee_position
                                newdrow = _employee_position.AddNew();
                                // Effectivedate comes from _date. The EFFECTIVEDATE case below is
                                // an empty break, so a staging column never overrides it for
                                // position records.
                                newdrow["Effectivedate"] = _date;
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;

                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            case "EFFECTIVEDATE":
                                                break;
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(),DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                            if (!string.Equals(dcolumn.ColumnName, "ROWKEY"))
                                                                newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo hr_employee_position

                                #region Tao hr_employee_status
                                newdrow = _employee_status.AddNew();
                                // StartDate and RowDate are preset from _date, but the status
                                // switch has no case for them, so same-named staging columns
                                // replace them through the default branch, and that changes the
                                // row's key.
                                newdrow["StartDate"] = _date;
                                newdrow["RowDate"] = _date;
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;

                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                            if (!string.Equals(dcolumn.ColumnName, "ROWKEY"))
                                                                newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo hr_employee_status

                                #region Tao hr_employee_contract
                                newdrow = _employee_contract.AddNew();
                                // ContractStartDate is preset from _date and, as with status, can
                                // be replaced by a non-blank staging column of the same name.
                                newdrow["ContractStartDate"] = _date;
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;

                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(),DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                            if (!string.Equals(dcolumn.ColumnName, "ROWKEY"))
                                                                newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];                                                        
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                // The period is calculated only when the staging table lacks
                                // CONTRACTPERIOD or the cell is null or DBNull. An empty string
                                // triggers no calculation, and the default branch has already
                                // skipped copying it.
                                if ((!drow.Table.Columns.Contains("CONTRACTPERIOD")) || ((drow["CONTRACTPERIOD"] == null) || (drow["CONTRACTPERIOD"] == DBNull.Value)))
                                {
                                    _employee_contract.Calculate_ContractPeriod(newdrow);
                                }            
                                // AppendixStartDate is set after the copy loop from the final
                                // ContractStartDate. It reflects any staging override of the start
                                // date, and it replaces any staging AppendixStartDate.
                                newdrow["AppendixStartDate"] = newdrow["ContractStartDate"];
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo hr_employee_contract

                                #region Tao hr_employee_education
                                // Education gets no preset values; only the copied columns and the
                                // shared employee ID are filled.
                                newdrow = _employee_education.AddNew();
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;

                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                            if (!string.Equals(dcolumn.ColumnName, "ROWKEY"))
                                                                newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo hr_employee_education

                                #region Tao Pr_Employee_Salary_Base
                                newdrow = _employee_salary_base.AddNew();
                                // EffectiveDate, which is part of this table's key, and RowDate
                                // are preset from _date. Same-named non-blank staging columns
                                // still replace them in the default branch.
                                newdrow["EffectiveDate"] = _date;
                                newdrow["RowDate"] = _date;
                                foreach (DataColumn dcolumn in newdrow.Table.Columns)
                                {
                                    String strColumnName = dcolumn.ColumnName;

                                    if (drow.Table.Columns.Contains(strColumnName))
                                    {
                                        String myColumn = strColumnName.ToUpper();
                                        switch (myColumn)
                                        {
                                            case "EMPLOYEE_ID":
                                                if ((drow[strColumnName] == null) || (drow[strColumnName] == DBNull.Value))
                                                {
                                                    newdrow[strColumnName] = strEmployeeID;
                                                }
                                                else
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString().Trim(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                            newdrow[strColumnName] = drow[strColumnName];
                                                        else
                                                            newdrow[strColumnName] = strEmployeeID;
                                                    }
                                                    else
                                                        newdrow[strColumnName] = strEmployeeID;
                                                }
                                                break;
                                            default:
                                                if ((drow[strColumnName] != null) && (drow[strColumnName] != DBNull.Value))
                                                {
                                                    if (!string.Equals(drow[strColumnName].ToString(), ""))
                                                    {
                                                        if (!string.Equals(drow[strColumnName].ToString().Trim().ToUpper(), DataDictionaryExtensions.CONST_GENERATE_AUTO))
                                                        {
                                                            if (!string.Equals(dcolumn.ColumnName, "ROWKEY"))
                                                                newdrow[dcolumn.ColumnName] = drow[dcolumn.ColumnName];
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                newdrow.EndEdit();
                                #endregion Kết thúc tạo Pr_Employee_Salary_Base

                                //Cap nhat tu dong//
                                _employee.SetValue(0, Hr_Employee_Infor.COL_EFFECTIVEDATE, _date);
                                // The effective date and join date are written to row index 0.
                                // That assumes the employee just added is the table's first row,
                                // which holds as long as the Clear calls in the finally block
                                // leave the table empty before each staging row.
                                _employee.SetValue(0, Hr_Employee_Infor.COL_NGAY_GIA_NHAP, _date);
                                _employee.EndEdit();
                                

                                //Chay through businessRule trong truong hop vuot chi tieu nhan vien//
                                UpdateObjectList(m_objCollection);
                                // This point is reached only when UpdateObjectList returns without
                                // throwing. A GARRERIAException from the save goes to the catch
                                // below, and the row gets ERROR instead.
                                drow["RESULT_CODE"] = Hr_List_Status_Import.ADD_NEW;
                                drow["RESULT_DESC"] = "Thêm mới thành công!";
                                drow.EndEdit();

                                // The count and the enroll number advance only on success, so a
                                // rejected row uses no number. With a start of 260, a failure on
                                // the second row makes the third row 270.
                                count++;
                                EnrollNumber = EnrollNumber + 10;   
                            }
                            catch (GARRERIAException ex)
                            {
                                //Neu khong duoc thi goi dong nay//
                                drow["RESULT_CODE"] = Hr_List_Status_Import.ERROR;
                                // Only GARRERIAException is turned into a row result, with the
                                // table name and exception id. Any other exception type leaves the
                                // loop and the method, and rows already saved stay saved.
                                drow["RESULT_DESC"] = ex.TableName + "$$$" + ex.ExceptionID;
                                drow.EndEdit();

                            }
                            finally
                            {
                                // Runs after success, after a rejection by continue, and after a
                                // caught failure, so each staging row's records are built in
                                // objects reset by Clear.
                                foreach (ObjectBase objbase in m_objCollection)
                                { 
                                    objbase.Clear(); 
                                }
                            }
                        }
                        else
                        {
                            // The row is still ended with EndEdit, so its result columns are
                            // committed just like the other outcomes.
                            drow["RESULT_CODE"] = Hr_List_Status_Import.NO_CHANGE;
                            drow["RESULT_DESC"] = "Nhân viên đã có trong hệ thống!";
                            drow.EndEdit();
                        }
                    }
                }
            }
            catch (GARRERIAException e)
            {
                // A GARRERIAException reaching this point comes from outside the per-row try, such
                // as the enroll number query, the object setup or ID generation, and is wrapped in
                // a new GARRERIAException.
                throw new GARRERIAException(e);
            }

            // Equals the number of staging rows marked ADD_NEW by this call.
            return count;
        }
    }
}
