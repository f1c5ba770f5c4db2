/*
 * Imports staged employee rows from an in-memory import table into the HR business objects, one
 * employee at a time, and returns how many were added. For each eligible row it opens a connection
 * and transaction, then resolves the organization, employee ID and card number, and rejects
 * duplicates. It then fills one new row in each of nine business objects (info, other, position,
 * status, contract, education, address, image and salary base) from import columns of the same
 * name. These objects are built once, kept in the shared _objectlist field, saved through
 * UpdateObjectList, and cleared after every row, so each one only ever holds the current employee.
 * Each outcome is written back to the source row as a status and description, and rejected IDs are
 * appended to the caller's error string.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        #region NEW IMPORT

        /// <summary>
        /// Returns the number of rows saved in this call. date_defaul is the fallback for rows
        /// without a start or join date. list_employee_error is passed by ref and collects one
        /// entry per rejected row. The source rows come from DataSet.Tables[TableName]. The
        /// Dm_HR_Organization and Dm_Company tables of the same DataSet are searched with
        /// Rows.Find, which in ADO.NET needs a primary key on those tables. Rows already marked
        /// ADD_NEW are skipped, so calling the method again only retries rows that failed or were
        /// never reached.
        /// </summary>
        public int Import_CV_New_Scan(ref string list_employee_error, DateTime date_defaul)
        {
            // Grows by one only when a row gets past UpdateObjectList without an exception.
            // Rejected rows and rows that hit a caught exception do not count.
            int _count_import = 0;
            try
            {
                // Cleared on entry so that the caller's string describes only this run. Each entry
                // added below ends with Common.Globals.STR_ERROR, which is what separates the
                // entries.
                list_employee_error = string.Empty;
                //---
                Hr_Employee_Infor _employee_infor = new Hr_Employee_Infor(GARRERIAMain, false, false);
                // Setting PrimaryKey on a DataTable adds a unique constraint and makes the key
                // columns non-nullable. The key values written into each new row below must
                // therefore be present and distinct within that object's table.
                _employee_infor.DataTable.PrimaryKey = new DataColumn[] { _employee_infor.DataTable.Columns[Column.Employee_I_ID] };
                Hr_Employee_Other _employee_other = new Hr_Employee_Other(GARRERIAMain, false, false);
                // Employee-other rows, like info and address rows, are keyed by the employee ID
                // alone. Each of these tables can hold only one row per employee at a time.
                _employee_other.DataTable.PrimaryKey = new DataColumn[] { _employee_other.DataTable.Columns[Column.Employee_I_ID] };

                Hr_Employee_Status _employee_status = new Hr_Employee_Status(GARRERIAMain, false, false);
                // Status rows are keyed by employee and status effect date. For this reason
                // _effect_date is written into Employee_D_StatusEffectDate before the status copy
                // loop runs.
                _employee_status.DataTable.PrimaryKey = new DataColumn[] { _employee_status.DataTable.Columns[Column.Employee_I_ID], _employee_status.DataTable.Columns[Column.Employee_D_StatusEffectDate] };
                // check_businessRule is switched off for the status, position and contract
                // objects. The info, other, education, address, image and salary base objects keep
                // whatever their constructors set.
                _employee_status.check_businessRule = false;
                Hr_Employee_Position _employee_position = new Hr_Employee_Position(GARRERIAMain, false, false);
                // Position rows are keyed by employee, Employee_D_From and Employee_D_EffectDate.
                // Employee_D_From is always set to _effect_date, and the position copy loop
                // deliberately skips that column.
                _employee_position.DataTable.PrimaryKey = new DataColumn[] { _employee_position.DataTable.Columns[Column.Employee_I_ID], _employee_position.DataTable.Columns[Column.Employee_D_From], _employee_position.DataTable.Columns[Column.Employee_D_EffectDate] };
                _employee_position.check_businessRule = false;
                Hr_Employee_Contract _employee_contract = new Hr_Employee_Contract(GARRERIAMain, false, false);
                // Contract rows are keyed by employee and Employee_D_From. That column starts as
                // _effect_date but, unlike on the position row, can be overwritten by the import
                // row's own Employee_D_From.
                _employee_contract.DataTable.PrimaryKey = new DataColumn[] { _employee_contract.DataTable.Columns[Column.Employee_I_ID], _employee_contract.DataTable.Columns[Column.Employee_D_From] };
                _employee_contract.check_businessRule = false;
                Hr_Employee_Address_New _employee_address_new = new Hr_Employee_Address_New(GARRERIAMain, false);
                _employee_address_new.DataTable.PrimaryKey = new DataColumn[] { _employee_address_new.DataTable.Columns[Column.Employee_I_ID] };

                //
                Hr_Employee_Images _employee_image = new Hr_Employee_Images(GARRERIAMain, false);
                string EMPLOYEE_COLUM_ID = Column.Employee_I_ID;
                // These local names exist only to build the education key: employee ID plus the
                // ID_CUSTOMIZE and PARAM_COLUMN columns. Those two columns are filled only from
                // same-named import columns.
                string ADDRESS_TEMP_COLUM_ID_CUSTOMIZE = "ID_CUSTOMIZE";
                string ADDRESS_TEMP_COLUM_PRAMS_COLUM = "PARAM_COLUMN";
                //
                Hr_Employee_Education _employee_education = new Hr_Employee_Education(GARRERIAMain, false, false);
                _employee_education.DataTable.PrimaryKey = new DataColumn[] { _employee_education.DataTable.Columns[EMPLOYEE_COLUM_ID], _employee_education.DataTable.Columns[ADDRESS_TEMP_COLUM_ID_CUSTOMIZE], _employee_education.DataTable.Columns[ADDRESS_TEMP_COLUM_PRAMS_COLUM] };
                //
                PR.Pr_Employee_Salary_Base products = new PR.Pr_Employee_Salary_Base(GARRERIAMain, false, false);
                // Salary base rows are keyed by employee and D_EffectDate, which is preset to
                // _effect_date before the salary copy loop.
                products.DataTable.PrimaryKey = new DataColumn[] { products.DataTable.Columns[Column.Employee_I_ID], products.DataTable.Columns[PR.Pr_Employee_Salary_Base.Column.D_EffectDate] };

                // _objectlist is a class field and is replaced with a new collection on every
                // call. The finally block at the end of each row walks this collection to clear
                // every object.
                _objectlist = new GARRERIACollection<ObjectBase>();
                _objectlist.Add(_employee_infor);
                _objectlist.Add(_employee_position);
                _objectlist.Add(_employee_contract);
                _objectlist.Add(_employee_status);
                _objectlist.Add(_employee_other);
                _objectlist.Add(_employee_education);
                _objectlist.Add(products);
                _objectlist.Add(_employee_address_new);
                // The image object gets no primary key here, unlike the other eight. Its rows are
                // therefore not constrained by a key in this method.
                _objectlist.Add(_employee_image);

                // Stays null in the online working mode, where BeginTransactionOnline is used
                // instead. That null is then what AutoCreateEmployeeId, AutoCreateEnrollNumber and
                // UpdateObjectList receive.
                DbTransaction _dbTrans = null;

                // Declared outside the row loop, so its value carries over from one row to the
                // next. AutoCreateEmployeeId may change it through ref, and AutoCreateEnrollNumber
                // receives its current value.
                decimal _employee_enroll_newid = 1;
                // Reset to the default type for every row, because AutoCreateEmployeeId takes it
                // by ref and may change it.
                string _employee_type = Globals.Variables.STR_EMPLOYEE_TYPE_DEFAULT;
                // The start date handed to AutoCreateEmployeeId. It is taken from the row's
                // Employee_D_From, or from date_defaul when that cell is empty.
                DateTime _dateSign_default = DateTime.Today;
                string _group_department_id = string.Empty;
                string _organization_id = string.Empty;
                string _department_id = string.Empty;
                string _position_id = string.Empty;
                string _message_error = string.Empty;
                string _identity_no = string.Empty;
                // Card number for the current row. It is 0 after an empty or non-numeric cell, and
                // that 0 leads to an automatically generated number.
                int _enroll_number = 0;
                string _employee_newid = string.Empty;
                string _employee_employee_type_id = string.Empty;
                string _contract_type_id = string.Empty;

                // Parameter bag for AutoCreateEmployeeId. Every key is added once here with an
                // empty value. Before each ID generation the indexer only overwrites the values
                // with the current row's data, so the key set is the same for every row. Add would
                // throw ArgumentException if two of these column constants were equal.
                Hashtable hs_key = new Hashtable();
                hs_key.Add(Dm_HR_Organization.Column.GroupDepartment, _group_department_id);
                hs_key.Add(Dm_HR_Organization.Column.EmployeeName, _organization_id);
                hs_key.Add(Column.Employee_I_DepartmentID, _department_id);
                hs_key.Add(Column.Employee_I_Position_ID, _position_id);
                hs_key.Add(Column.Employee_I_EmployeeTypeID, _employee_employee_type_id);
                hs_key.Add(Column.Employee_S_IDCardNo, _identity_no);
                hs_key.Add(Column.Employee_S_ContractType, _contract_type_id);

                // Each row is handled in its own connection and transaction. A rejected row or a
                // caught exception moves on to the next row; any other exception type ends the
                // loop.
                foreach (DataRow rowDT in DataSet.Tables[TableName].Rows)
                {
                    // Rows without an ID card number are skipped silently: they get no status, no
                    // description and no error entry.
                    if (!string.IsNullOrEmpty(rowDT[Column.Employee_S_IDCardNo].ToString()))
                    {
                        // A row already marked ADD_NEW was imported earlier and is left untouched.
                        // Rows marked ERROR, or with any other status, are processed again.
                        if (Hr_List_Status_Import.ADD_NEW != (rowDT[Column.Employee_S_ImportStatus].ToString()))
                        {
                            // Per-row values are reset so nothing leaks from the previous row.
                            // _position_id, _employee_employee_type_id and _contract_type_id are
                            // not reset here, but they are reassigned from the row before any use.
                            _employee_type = Globals.Variables.STR_EMPLOYEE_TYPE_DEFAULT;
                            _employee_newid = string.Empty;
                            _group_department_id = string.Empty;
                            _organization_id = string.Empty;
                            _department_id = string.Empty;
                            _enroll_number = 0;
                            _identity_no = string.Empty;
                            _message_error = string.Empty;
                            // Deleted rows are left out here.
                            if (rowDT.RowState != DataRowState.Deleted)
                            {
                                // The using block disposes the connection when the row ends,
                                // including when a rejection check below leaves early through
                                // continue.
                                using (DbConnection _connection = GARRERIAMain.DbMain.CreateConnection())
                                {
                                    _dbTrans = null;
                                    // In LAN mode the transaction belongs to this connection. In
                                    // the other mode the database layer starts its online
                                    // transaction and _dbTrans stays null.
                                    if (GARRERIAMain.DbMain.WorkingMode == Microsoft.Practices.EnterpriseLibrary.Data.WorkingMode.LAN)
                                    {
                                        _connection.Open();
                                        _dbTrans = _connection.BeginTransaction();
                                    }
                                    else
                                    {
                                        GARRERIAMain.DbMain.BeginTransactionOnline();
                                    }

                                    // The wait caption first shows only the name. It is replaced
                                    // with ID plus name once the ID is known.
                                    GARRERIAMain.WaitDialogSetCaption("Import employee: " + rowDT[Column.Employee_S_Fullname].ToString().Trim());
                                    // An empty Employee_D_From makes ID generation use
                                    // date_defaul. Any other value is converted with
                                    // Convert.ToDateTime, which throws if the cell holds text that
                                    // is not a date.
                                    if (rowDT[Column.Employee_D_From] == null || rowDT[Column.Employee_D_From] == DBNull.Value)
                                    {
                                        _dateSign_default = date_defaul;
                                    }
                                    else
                                    {
                                        _dateSign_default = Convert.ToDateTime(rowDT[Column.Employee_D_From]);
                                    }
                                    // These trimmed source values feed hs_key for ID generation.
                                    // The department and position values are only used there; the
                                    // position row takes its own values straight from the import
                                    // row.
                                    _employee_newid = rowDT[Column.Employee_I_ID].ToString().Trim();
                                    _department_id = rowDT[Column.Employee_I_DepartmentID].ToString().Trim();
                                    _position_id = rowDT[Column.Employee_I_Position_ID].ToString().Trim();
                                    _employee_employee_type_id = rowDT[Column.Employee_I_EmployeeTypeID].ToString().Trim();
                                    _identity_no = rowDT[Column.Employee_S_IDCardNo].ToString().Trim();
                                    _contract_type_id = rowDT[Column.Employee_S_ContractType].ToString().Trim();
                                    //
                                    DataRowCollection rows_organization = DataSet.Tables[Dm_HR_Organization.TableName].Rows;
                                    // The organization table is searched by its primary key, using
                                    // the row's Dm_HR_Organization.Column.EmployeeName value. A
                                    // hit keeps that value and takes the hit's GroupDepartment. A
                                    // miss falls back to the default organization and the boot
                                    // group department.
                                    DataRow row_temp = rows_organization.Find(new object[] { rowDT[Dm_HR_Organization.Column.EmployeeName].ToString().Trim() });
                                    if (row_temp != null)
                                    {
                                        _organization_id = rowDT[Dm_HR_Organization.Column.EmployeeName].ToString().Trim();
                                        _group_department_id = row_temp[Dm_HR_Organization.Column.GroupDepartment].ToString().Trim();
                                    }
                                    else
                                    {
                                        _organization_id = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
                                        _group_department_id = Dm_HR_Organization.GetIdOrganization_Boot(GARRERIAMain);
                                    }

                                    //
                                    if (_employee_newid == string.Empty || _employee_newid.ToLower() == Globals.Variables.STR_NEW.ToLower())
                                    {
                                        // The values of hs_key are refreshed with this row's
                                        // resolved organization, group department, department,
                                        // position, employee type, ID card and contract type.
                                        hs_key[Dm_HR_Organization.Column.GroupDepartment] = _group_department_id;
                                        hs_key[Dm_HR_Organization.Column.EmployeeName] = _organization_id;
                                        hs_key[Column.Employee_I_DepartmentID] = _department_id;
                                        hs_key[Column.Employee_I_Position_ID] = _position_id;
                                        hs_key[Column.Employee_I_EmployeeTypeID] = _employee_employee_type_id;
                                        hs_key[Column.Employee_S_IDCardNo] = _identity_no;
                                        hs_key[Column.Employee_S_ContractType] = _contract_type_id;
                                        // A non-empty message means generation failed. On success
                                        // _employee_newid holds the new ID, and _employee_type and
                                        // _employee_enroll_newid may have been updated through
                                        // ref.
                                        _message_error = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, _dbTrans, hs_key, _dateSign_default, ref _employee_type, ref _employee_newid, ref _employee_enroll_newid);
                                        if (_message_error != string.Empty)
                                        {
                                            // On failure the row is marked ERROR before anything
                                            // is added to the business objects. The entry uses
                                            // whatever _employee_newid holds after the failed
                                            // call.
                                            list_employee_error = list_employee_error + _employee_newid + Common.Globals.STR_ERROR;
                                            rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ERROR;
                                            rowDT[Column.Employee_S_ImportStatus_Decription] = "Error can't generate ID for employee : " + _employee_newid;
                                            rowDT.EndEdit();
                                            continue;
                                        }
                                        // The generated ID is written back into the import row.
                                        // Every later copy loop reads Employee_I_ID from rowDT, so
                                        // they all pick it up from here.
                                        rowDT[Column.Employee_I_ID] = _employee_newid;
                                        rowDT.EndEdit();
                                    }
                                    else if (Hr_Employee_Infor.Check_Employee_ID(GARRERIAMain, _employee_newid))
                                    {
                                        list_employee_error = list_employee_error + rowDT[Column.Employee_I_ID].ToString() + Common.Globals.STR_ERROR;
                                        rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ERROR;
                                        rowDT[Column.Employee_S_ImportStatus_Decription] = "Error duplicate Employee ID : " + rowDT[Column.Employee_I_ID].ToString();
                                        rowDT.EndEdit();
                                        continue;
                                    }
                                    //
                                    GARRERIAMain.WaitDialogSetCaption("Import employee: " + _employee_newid + " - " + rowDT[Column.Employee_S_Fullname].ToString().Trim());
                                    //

                                    // Check trùng Số CMND trước khi thêm (nếu tồn tại thì ko thêm)
                                    if (rowDT.Table.Columns.Contains(Column.Employee_S_IDCardNo))
                                    {
                                        if (rowDT[Column.Employee_S_IDCardNo] != null)
                                        {
                                            if (rowDT[Column.Employee_S_IDCardNo].ToString() != string.Empty)
                                            {
                                                // CheckDuplycateIdentityNo receives the current
                                                // employee ID and the card number. When it returns
                                                // true, its out message names the clash; for
                                                // example, message M and card 123 add "M;123"
                                                // followed by STR_ERROR to the list.
                                                if (Hr_Employee_Other_Temp_New.CheckDuplycateIdentityNo(GARRERIAMain, _employee_newid, rowDT[Column.Employee_S_IDCardNo].ToString(), out _message_error))
                                                {
                                                    list_employee_error = string.Concat(new string[] { list_employee_error, _message_error, ";", rowDT[Column.Employee_S_IDCardNo].ToString(), Common.Globals.STR_ERROR });
                                                    rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ERROR;
                                                    rowDT[Column.Employee_S_ImportStatus_Decription] = "Error Identify No [" + rowDT[Column.Employee_S_IDCardNo].ToString() + "] duplicate with " + _message_error;
                                                    rowDT.EndEdit();
                                                    continue;
                                                }
                                            }
                                        }
                                    }

                                    // Check trùng Số thẻ trước khi thêm (nếu tồn tại thì ko thêm)
                                    if (rowDT.Table.Columns.Contains(Column.Employee_I_CardNo))
                                    {
                                        if (rowDT[Column.Employee_I_CardNo] != null)
                                        {
                                            // TryParse leaves _enroll_number at 0 for an empty or
                                            // non-numeric cell. As a result "", "abc" and "0" all
                                            // take the generation branch, as does "-5", because
                                            // only values above zero are checked for duplicates.
                                            int.TryParse(rowDT[Column.Employee_I_CardNo].ToString(), out _enroll_number);
                                            if (_enroll_number > 0)
                                            {
                                                // Nếu tồn tại mã thẻ thì đưa ra thông báo ko thêm
                                                if (Hr_Employee_Other.Check_Enroll_Number(GARRERIAMain, _enroll_number, rowDT[Column.Employee_I_ID].ToString()))
                                                {
                                                    // The entry is the employee ID, then STR_CARD_NO,
                                                    // then the card text, then STR_ERROR. The
                                                    // generation-failure branch below builds its entry
                                                    // the same way.
                                                    list_employee_error = string.Concat(new string[] { list_employee_error, rowDT[Column.Employee_I_ID].ToString(), Globals.Variables.STR_CARD_NO, rowDT[Column.Employee_I_CardNo].ToString(), Common.Globals.STR_ERROR });
                                                    rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ERROR;
                                                    rowDT[Column.Employee_S_ImportStatus_Decription] = "Error Personal Payroll No duplicate : " + rowDT[Column.Employee_I_CardNo].ToString();
                                                    rowDT.EndEdit();
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                // Nếu mã thẻ input = 0 thì auto tạo mã thẻ
                                                _message_error = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, _dbTrans, _employee_newid, _employee_enroll_newid, ref _enroll_number);
                                                // Generation is given the employee ID and the
                                                // carried _employee_enroll_newid, and writes its
                                                // result into _enroll_number. A non-empty message
                                                // rejects the row.
                                                if (_message_error != string.Empty)
                                                {
                                                    list_employee_error = string.Concat(new string[] { list_employee_error, rowDT[Column.Employee_I_ID].ToString(), Globals.Variables.STR_CARD_NO, rowDT[Column.Employee_I_CardNo].ToString(), Common.Globals.STR_ERROR });
                                                    rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ERROR;
                                                    rowDT[Column.Employee_S_ImportStatus_Decription] = "Error generate Personal Payroll No : " + rowDT[Column.Employee_I_CardNo].ToString();
                                                    rowDT.EndEdit();
                                                    continue;
                                                }

                                                // Update enroll_number to template (for export)
                                                rowDT[Column.Employee_I_CardNo] = _enroll_number;
                                                // The generated number now stands in the import row,
                                                // so the Employee_I_CardNo copy into the other row
                                                // below sees a positive value.
                                                rowDT.EndEdit();
                                            }
                                        }
                                    }

                                    //
                                    // Employee infor
                                    //

                                    DateTime _effect_date = date_defaul;
                                    // Only the custom exception type is caught per row. Any other
                                    // exception leaves through the outer catch, and the finally
                                    // block still clears the objects on the way out.
                                    try
                                    {
                                        //
                                        string m_note = string.Empty;
                                        // The default contract type is set before the copy. A
                                        // non-empty Employee_S_ContractType column in the import
                                        // row overwrites it through the default case.
                                        DataRow _dtInfor = _employee_infor.AddNew();
                                        _dtInfor[Column.Employee_S_ContractType] = Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);
                                        // Every column of the target table is filled from the
                                        // import column of the same name when one exists; other
                                        // columns keep their defaults. The switch compares the
                                        // upper-cased name with the Column constants, so a case is
                                        // taken only when a constant equals that upper-cased text;
                                        // every other column goes to the default copy.
                                        foreach (DataColumn itemGridColn in _dtInfor.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                switch (columnU.ToUpper())
                                                {
                                                    // A join date fills the column and also becomes
                                                    // _effect_date. That date is used for the position,
                                                    // status, contract and salary base rows and for the
                                                    // info row's current-date fields. Without a join
                                                    // date, both the column and _effect_date are
                                                    // date_defaul.
                                                    case Column.Employee_D_JoinDate:
                                                        {
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                _effect_date = Convert.ToDateTime(rowDT[columnU]);
                                                            }
                                                            else
                                                            {
                                                                _dtInfor[columnU] = date_defaul;
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_I_ID:
                                                        {
                                                            // The row's ID already holds the generated value
                                                            // when generation ran. _employee_newid is only used
                                                            // when the cell is empty or still the STR_NEW
                                                            // marker.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                            }
                                                            else
                                                            {
                                                                _dtInfor[columnU] = _employee_newid;
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_Gender:
                                                        {
                                                            // " male " and "M" both store "M", and "Female"
                                                            // stores "F". Any other text, such as "X", leaves
                                                            // the gender column unset.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && (rowDT[columnU].ToString().Trim().ToUpper() == "M" || rowDT[columnU].ToString().Trim().ToUpper() == "MALE"))
                                                            {
                                                                _dtInfor[columnU] = "M";
                                                            }
                                                            else if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && (rowDT[columnU].ToString().Trim().ToUpper() == "F" || rowDT[columnU].ToString().Trim().ToUpper() == "FEMALE"))
                                                            {
                                                                _dtInfor[columnU] = "F";
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_PayrollGroup:
                                                        {
                                                            // A non-empty payroll group is kept as text and also
                                                            // passed to ConvertAccountBankToId with the
                                                            // EmployeeID column selector. The receive-salary
                                                            // case below does the same with XH.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value && rowDT[columnU].ToString().Trim().Length > 0)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                ConvertAccountBankToId(_dtInfor, Dm_HR_Employee_Bank.Column.EmployeeID, rowDT[Column.Employee_S_PayrollGroup].ToString().Trim());
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_PayrollGroup_I_ReceiveSalary:
                                                        {
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value && rowDT[columnU].ToString().Trim().Length > 0)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                ConvertAccountBankToId(_dtInfor, Dm_HR_Employee_Bank.Column.XH, rowDT[Column.Employee_S_PayrollGroup_I_ReceiveSalary].ToString().Trim());
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_Bank_Account_Fixed:
                                                        {
                                                            // The fixed bank account is looked up by primary key
                                                            // in the Dm_Company table. On a hit, the default
                                                            // bank branch and account come from its EmployeeID
                                                            // and XH fields. Its CompanyName and TenTiengAnh
                                                            // then either fill PayrollGroup and DepartmentName
                                                            // or are appended after an STR_MARK_EACH_OF
                                                            // separator.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                var bankInfo = DataSet.Tables[Dm_Company.TableName].Rows.Find(_dtInfor[columnU].ToString());
                                                                if (bankInfo != null)
                                                                {
                                                                    _dtInfor[Column.Employee_I_Default_Bank_Branch_ID] = bankInfo[Dm_Company.Column.EmployeeID];
                                                                    _dtInfor[Column.Employee_S_Default_Bank_Account] = bankInfo[Dm_Company.Column.XH];
                                                                    // Whether this fills or appends depends on the
                                                                    // column order of the info table. PayrollGroup is
                                                                    // non-empty here only if its own case or the
                                                                    // Default_House_No case has already run. For
                                                                    // example, PayrollGroup "A" and company "B" give
                                                                    // "A", the separator, then "B".
                                                                    if (_dtInfor[Column.Employee_S_PayrollGroup].ToString().Length == 0)
                                                                    {
                                                                        _dtInfor[Column.Employee_S_PayrollGroup] = bankInfo[Dm_Company.Column.CompanyName];
                                                                        _dtInfor[Column.Employee_S_DepartmentName] = bankInfo[Dm_Company.Column.TenTiengAnh];
                                                                    }
                                                                    else
                                                                    {
                                                                        _dtInfor[Column.Employee_S_PayrollGroup] = _dtInfor[Column.Employee_S_PayrollGroup]?.ToString() + Globals.Variables.STR_MARK_EACH_OF + bankInfo[Dm_Company.Column.CompanyName].ToString();
                                                                        _dtInfor[Column.Employee_S_DepartmentName] = _dtInfor[Column.Employee_S_DepartmentName]?.ToString() + Globals.Variables.STR_MARK_EACH_OF + bankInfo[Dm_Company.Column.TenTiengAnh].ToString();
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_Bank_Account_WithDraw:
                                                        {
                                                            // Works like the fixed account, but for the
                                                            // withdrawal account. A hit fills the personal bank
                                                            // branch and account and the receive-salary group
                                                            // and department name.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                var bankInfo = DataSet.Tables[Dm_Company.TableName].Rows.Find(_dtInfor[columnU].ToString());
                                                                if (bankInfo != null)
                                                                {
                                                                    _dtInfor[Column.Employee_I_Personal_Bank_Branch_ID] = bankInfo[Dm_Company.Column.EmployeeID];
                                                                    _dtInfor[Column.Employee_S_Personal_Bank_Account] = bankInfo[Dm_Company.Column.XH];
                                                                    if (_dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary].ToString().Length == 0)
                                                                    {
                                                                        _dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary] = bankInfo[Dm_Company.Column.CompanyName];
                                                                        _dtInfor[Column.Employee_S_DepartmentName_I_ReceiveSalary] = bankInfo[Dm_Company.Column.TenTiengAnh];
                                                                    }
                                                                    else
                                                                    {
                                                                        _dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary] = _dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary]?.ToString() + Globals.Variables.STR_MARK_EACH_OF + bankInfo[Dm_Company.Column.CompanyName].ToString();
                                                                        _dtInfor[Column.Employee_S_DepartmentName_I_ReceiveSalary] = _dtInfor[Column.Employee_S_DepartmentName_I_ReceiveSalary]?.ToString() + Globals.Variables.STR_MARK_EACH_OF + bankInfo[Dm_Company.Column.TenTiengAnh].ToString();
                                                                    }
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_Personal_House_No:
                                                        {
                                                            // The personal house number is also put in front of
                                                            // the receive-salary group text. An empty group
                                                            // becomes just the house number; group "G" with
                                                            // house "12" becomes "12", the separator, then "G".
                                                            // Column order again decides what is already there.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                if (_dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary].ToString().Length == 0)
                                                                {
                                                                    _dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary] = _dtInfor[columnU];
                                                                }
                                                                else
                                                                {
                                                                    _dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary] = _dtInfor[columnU]?.ToString() + Globals.Variables.STR_MARK_EACH_OF + _dtInfor[Column.Employee_S_PayrollGroup_I_ReceiveSalary].ToString();
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_S_Default_House_No:
                                                        {
                                                            // Mirrors the personal house number case, but
                                                            // prefixes the house number onto PayrollGroup
                                                            // instead of the receive-salary group.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtInfor[columnU] = rowDT[columnU];
                                                                if (_dtInfor[Column.Employee_S_PayrollGroup].ToString().Length == 0)
                                                                {
                                                                    _dtInfor[Column.Employee_S_PayrollGroup] = _dtInfor[columnU];
                                                                }
                                                                else
                                                                {
                                                                    _dtInfor[Column.Employee_S_PayrollGroup] = _dtInfor[columnU]?.ToString() + Globals.Variables.STR_MARK_EACH_OF + _dtInfor[Column.Employee_S_PayrollGroup].ToString();
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            // Any other column is copied only when its value is
                                                            // non-empty after trimming and is not the STR_NEW
                                                            // marker. Employee_I_No is never copied into any
                                                            // target row.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                if (columnU != Column.Employee_I_No)
                                                                {
                                                                    _dtInfor[itemGridColn.ColumnName] = rowDT[itemGridColn.ColumnName];
                                                                }
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                        }

                                        // Extra step for one customer type. It sets the overtime
                                        // type from the mapped OvertimeIndex column (DBNull when
                                        // that cell is empty) and picks an end-working reason code
                                        // from the work date.
                                        if (GARRERIAMain.Customer == GARRERIACustomerType.TALVITEC)
                                        {
                                            if (rowDT.Table.Columns.Contains(Hr_Employee_Temp.MapColumn.OvertimeIndex))
                                            {
                                                if (rowDT[Hr_Employee_Temp.MapColumn.OvertimeIndex] == null || rowDT[Hr_Employee_Temp.MapColumn.OvertimeIndex] == DBNull.Value)
                                                {
                                                    _dtInfor[Column.Employee_X_OvertimeTypeID] = DBNull.Value;
                                                }
                                                else
                                                {
                                                    _dtInfor[Column.Employee_X_OvertimeTypeID] = rowDT[Hr_Employee_Temp.MapColumn.OvertimeIndex];
                                                }
                                            }

                                            // The reason code depends on whether
                                            // Employee_S_DateWork equals the fixed date literal.
                                            // Convert.ToDateTime on a DBNull cell throws
                                            // InvalidCastException, which is not the exception
                                            // type caught per row.
                                            if (Convert.ToDateTime(rowDT[Column.Employee_S_DateWork]).Equals(new DateTime(2001, 01, 01)))
                                            {
                                                _dtInfor[Column.Employee_D_Reason_End_Working] = "LDCU";
                                            }
                                            else
                                            {
                                                _dtInfor[Column.Employee_D_Reason_End_Working] = "LDM";
                                            }
                                        }
                                        _dtInfor.EndEdit();

                                        // The info row's employee type is kept here so the
                                        // contract row can take it as its Employee_S_EmployeeType
                                        // below.
                                        m_note = _dtInfor[Column.Employee_S_EmployeeType].ToString();
                                        //
                                        //EMPLOYEE OTHER
                                        //
                                        DataRow _dtOther = _employee_other.AddNew();
                                        foreach (DataColumn itemGridColn in _dtOther.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            // The card number, parsed or generated, is written on
                                            // every pass of the loop. The CardNo case then
                                            // replaces it only with a positive source value, which
                                            // after generation is the same number.
                                            _dtOther[Column.Employee_I_CardNo] = _enroll_number;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                switch (columnU.ToUpper())
                                                {
                                                    case Column.Employee_I_ID:
                                                        {
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtOther[columnU] = rowDT[columnU];
                                                            }
                                                            else
                                                            {
                                                                _dtOther[columnU] = _employee_newid;
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_I_CardNo:
                                                        {
                                                            // A zero or empty source card leaves the preassigned
                                                            // _enroll_number in place.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value && Convert.ToInt32(rowDT[columnU]) > 0)
                                                            {
                                                                _dtOther[columnU] = rowDT[columnU];
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                if (columnU != Column.Employee_I_No)
                                                                {
                                                                    _dtOther[columnU] = rowDT[columnU];
                                                                }
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        if (GARRERIAMain.Customer == GARRERIACustomerType.TALVITEC)
                                        {
                                            // Row index 0 is valid because the finally block
                                            // clears every object after each employee, so each
                                            // holds only the current row. The enroll code is
                                            // Functions.GetNumbers applied to the new ID, and the
                                            // attendance name is the info row's Employee_S_Name.
                                            _employee_other.SetValue(0, Column.Employee_S_Enroll_Code, Functions.GetNumbers(_employee_newid));
                                            _employee_other.SetValue(0, Column.Employee_S_Attendance_Name, _employee_infor.GetValue(0, Column.Employee_S_Name));
                                        }
                                        _dtOther.EndEdit();

                                        //
                                        //EMPLOYEE POSITON
                                        //
                                        DataRow _dtPosition = _employee_position.AddNew();
                                        // Set before the loop, and the Employee_D_From case skips
                                        // the source column. The position row therefore always
                                        // starts on _effect_date.
                                        _dtPosition[Column.Employee_D_From] = _effect_date;
                                        foreach (DataColumn itemGridColn in _dtPosition.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                switch (columnU.ToUpper())
                                                {
                                                    case Column.Employee_I_ID:
                                                        {
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                _dtPosition[columnU] = rowDT[columnU];
                                                            }
                                                            else
                                                            {
                                                                _dtPosition[columnU] = _employee_newid;
                                                            }
                                                            break;
                                                        }
                                                    case Column.Employee_D_From:
                                                        {
                                                            break;
                                                        }
                                                    case Dm_HR_Organization.Column.EmployeeName:
                                                        {
                                                            // The organization is written only when the source
                                                            // cell has text. Even then the row gets the resolved
                                                            // _organization_id and its group department, not the
                                                            // raw cell, so a failed lookup stores the default
                                                            // organization.
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value && rowDT[columnU].ToString().Trim().Length > 0)
                                                            {
                                                                _dtPosition[columnU] = _organization_id;
                                                                _dtPosition[Dm_HR_Organization.Column.GroupDepartment] = _group_department_id;
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                                && rowDT[columnU].ToString().Trim() != string.Empty
                                                                && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                            {
                                                                if (itemGridColn.ColumnName != Column.Employee_I_No)
                                                                {
                                                                    _dtPosition[itemGridColn.ColumnName] = rowDT[itemGridColn.ColumnName];
                                                                }
                                                            }
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                        _dtPosition.EndEdit();
                                        //
                                        //EMPLOYEE STATUS
                                        //
                                        DataRow _dtStatus = _employee_status.AddNew();
                                        // Both status dates start as _effect_date. A same-named,
                                        // non-empty import column can still overwrite them in the
                                        // loop. The ID is copied only when the source value passes
                                        // the filter.
                                        _dtStatus[Column.Employee_D_StatusEffectDate] = _effect_date;
                                        _dtStatus[Column.Employee_D_StatusDate] = _effect_date;
                                        foreach (DataColumn itemGridColn in _dtStatus.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                    && rowDT[columnU].ToString().Trim() != string.Empty
                                                    && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                {
                                                    // The ID and generic branches both copy straight
                                                    // from the import row. The ID therefore has no
                                                    // _employee_newid fallback here and relies on the ID
                                                    // written back into rowDT earlier.
                                                    if (columnU == Column.Employee_I_ID)
                                                    {
                                                        _dtStatus[columnU] = rowDT[columnU];
                                                    }
                                                    else if (itemGridColn.ColumnName != Column.Employee_I_No)
                                                    {
                                                        _dtStatus[itemGridColn.ColumnName] = rowDT[itemGridColn.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        _dtStatus.EndEdit();

                                        //
                                        //EMPLOYEE CONTRACT
                                        //
                                        DataRow _dtContract = _employee_contract.AddNew();
                                        _dtContract[Column.Employee_D_From] = _effect_date;
                                        // Set on the contract object before the save. The next
                                        // line gives the contract row the employee type captured
                                        // from the info row.
                                        _employee_contract.IsAddNewEmployee = true;
                                        _dtContract[Column.Employee_S_EmployeeType] = m_note;
                                        foreach (DataColumn itemGridColn in _dtContract.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                    && rowDT[columnU].ToString().Trim() != string.Empty
                                                    && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                {
                                                    if (columnU == Column.Employee_I_ID)
                                                    {
                                                        _dtContract[columnU] = rowDT[columnU];
                                                    }
                                                    else if (itemGridColn.ColumnName != Column.Employee_I_No)
                                                    {
                                                        _dtContract[itemGridColn.ColumnName] = rowDT[itemGridColn.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        //Calculate Period
                                        if (!rowDT.Table.Columns.Contains(Hr_Employee_Temp_HR_Progress.MapColumn.To) || (rowDT[Hr_Employee_Temp_HR_Progress.MapColumn.To] == null || rowDT[Hr_Employee_Temp_HR_Progress.MapColumn.To] == DBNull.Value))
                                        {
                                            // The period is calculated only when the import has no
                                            // To column or leaves it empty, so an imported end
                                            // date is kept as given.
                                            _employee_contract.Calculate_ContractPeriod(_dtContract);
                                        }

                                        // Runs after the copy loop and the period calculation.
                                        // Employee_D_To_Timechart therefore gets the final From
                                        // value, whether that is _effect_date or the imported
                                        // date.
                                        _dtContract[Column.Employee_D_To_Timechart] = _dtContract[Column.Employee_D_From];
                                        _dtContract.EndEdit();
                                        //
                                        //EMPLOYEE EDUCATION
                                        //
                                        DataRow _dtAddStatus = _employee_education.AddNew();
                                        foreach (DataColumn itemGridColn in _dtAddStatus.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                // The education row uses the same non-empty,
                                                // non-STR_NEW filter. Its key columns ID_CUSTOMIZE
                                                // and PARAM_COLUMN come only from the import row.
                                                if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                    && rowDT[columnU].ToString().Trim() != string.Empty
                                                    && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                {
                                                    if (columnU == Column.Employee_I_ID)
                                                    {
                                                        _dtAddStatus[columnU] = rowDT[columnU];
                                                    }
                                                    else if (itemGridColn.ColumnName != Column.Employee_I_No)
                                                    {
                                                        _dtAddStatus[itemGridColn.ColumnName] = rowDT[itemGridColn.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        _dtAddStatus.EndEdit();
                                        //
                                        //EMPLOYEE ADDRESS
                                        //
                                        DataRow _dtAddress = _employee_address_new.AddNew();
                                        foreach (DataColumn itemGridColn in _dtAddress.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                    && rowDT[columnU].ToString().Trim() != string.Empty
                                                    && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                {
                                                    if (columnU == Column.Employee_I_ID)
                                                    {
                                                        _dtAddress[columnU] = rowDT[columnU];
                                                    }
                                                    else if (columnU == Column.Employee_S_Permanent_Address)
                                                    {
                                                        if (rowDT[columnU].ToString().Trim().Length > 0)
                                                        {
                                                            _dtAddress[columnU] = rowDT[columnU];
                                                            // The permanent address goes to
                                                            // ConvertAddressToId_NEW with the EmployeeID
                                                            // selector. The temporary address below uses the XH
                                                            // selector.
                                                            Hr_Employee_Address_New.ConvertAddressToId_NEW(GARRERIAMain, _dtAddress, Dm_HR_Employee_Bank.Column.EmployeeID, rowDT[Column.Employee_S_Permanent_Address].ToString().Trim());
                                                        }
                                                    }
                                                    else if (columnU == Column.Employee_S_Temporary_Address)
                                                    {
                                                        if (rowDT[columnU].ToString().Trim().Length > 0)
                                                        {
                                                            _dtAddress[columnU] = rowDT[columnU];
                                                            Hr_Employee_Address_New.ConvertAddressToId_NEW(GARRERIAMain, _dtAddress, Dm_HR_Employee_Bank.Column.XH, rowDT[Column.Employee_S_Temporary_Address].ToString().Trim());
                                                        }
                                                    }
                                                    else if (itemGridColn.ColumnName != Column.Employee_I_No)
                                                    {
                                                        _dtAddress[itemGridColn.ColumnName] = rowDT[itemGridColn.ColumnName];
                                                    }
                                                }
                                            }
                                        }
                                        _dtAddress.EndEdit();
                                        // add IMAGE
                                        DataRow _dtEmpImage = _employee_image.AddNew();
                                        foreach (DataColumn itemGridColn in _dtEmpImage.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value
                                                    && rowDT[columnU].ToString().Trim() != string.Empty
                                                    && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                {
                                                    // Only the employee ID and Employee_I_ID_Scan are
                                                    // copied into the image row. Every other image
                                                    // column keeps its default.
                                                    if (columnU == Column.Employee_I_ID || columnU == Column.Employee_I_ID_Scan)
                                                    {
                                                        _dtEmpImage[columnU] = rowDT[columnU];
                                                    }
                                                }
                                            }
                                        }
                                        _dtEmpImage.EndEdit();
                                        // add PAYROLL
                                        //
                                        DataRow _dtAddProduct = products.AddNew();
                                        _dtAddProduct[PR.Pr_Employee_Salary_Base.Column.D_EffectDate] = _effect_date;
                                        // Unlike the other targets, this copy takes any non-null
                                        // source value, including empty text or STR_NEW. It can
                                        // also overwrite these preset dates when the import has
                                        // columns of the same name. Only the ID gets the
                                        // empty/STR_NEW fallback to _employee_newid.
                                        _dtAddProduct[PR.Pr_Employee_Salary_Base.Column.D_RecalculateDate] = _effect_date;
                                        foreach (DataColumn itemGridColn in _dtAddProduct.Table.Columns)
                                        {
                                            string columnU = itemGridColn.ColumnName;
                                            if (rowDT.Table.Columns.Contains(columnU))
                                            {
                                                if (rowDT[columnU] != null && rowDT[columnU] != DBNull.Value)
                                                {
                                                    if (columnU == Column.Employee_I_ID)
                                                    {
                                                        if (rowDT[columnU].ToString().Trim() != string.Empty
                                                            && rowDT[columnU].ToString().Trim().ToUpper() != Globals.Variables.STR_NEW)
                                                        {
                                                            _dtAddProduct[columnU] = rowDT[columnU];
                                                        }
                                                        else
                                                        {
                                                            _dtAddProduct[columnU] = _employee_newid;
                                                        }
                                                    }
                                                    else if (columnU != Column.Employee_I_No)
                                                    {
                                                        _dtAddProduct[columnU] = rowDT[columnU];
                                                    }
                                                }
                                            }
                                        }
                                        _dtAddProduct.EndEdit();

                                        // The info row's current status, position and contract
                                        // dates are aligned with _effect_date. The organization ID
                                        // is the resolved one, written through row index 0.
                                        _employee_infor.SetValue(0, Column.Employee_D_Current_Status_Date, _effect_date);
                                        _employee_infor.SetValue(0, Column.Employee_D_Current_Position_Date, _effect_date);
                                        _employee_infor.SetValue(0, Column.Employee_D_Current_Contract_Date, _effect_date);
                                        _employee_infor.SetValue(0, Column.Employee_I_OrganizationID, _organization_id);
                                        _employee_infor.EndEdit();
                                        // Called with this row's transaction, which is null in
                                        // online mode. The row is marked ADD_NEW only if this call
                                        // returns without throwing, and that status excludes it
                                        // from future runs.
                                        bool bResultstr = UpdateObjectList(_dbTrans);
                                        rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ADD_NEW;
                                        rowDT[Column.Employee_S_ImportStatus_Decription] = "Import: New";
                                        rowDT.EndEdit();
                                        //
                                        _count_import += 1;
                                        // This increment has no later effect, because the counter
                                        // is reset to 0 at the start of the next row.
                                        _enroll_number += 1;
                                    }
                                    catch (GARRERIAException ex)
                                    {
                                        // A caught custom exception marks the row ERROR, with its
                                        // table name and exception ID separated by ";". Unlike the
                                        // rejection checks, it adds nothing to
                                        // list_employee_error.
                                        rowDT[Column.Employee_S_ImportStatus] = Hr_List_Status_Import.ERROR;
                                        rowDT[Column.Employee_S_ImportStatus_Decription] = ex.TableName + ";" + ex.ExceptionID;
                                        rowDT.EndEdit();
                                    }
                                    finally
                                    {
                                        //
                                        foreach (ObjectBase obj in _objectlist)
                                        {
                                            // Runs after success and after a caught failure alike.
                                            // Clearing every object keeps row index 0 pointing at
                                            // the next employee.
                                            obj.Clear();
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
                // Any exception other than the per-row type ends the whole import here and is
                // rethrown. The caller gets no count, and rows already processed keep the statuses
                // written to them.
                throw ex;
            }
            // The number of rows marked ADD_NEW during this call.
            return _count_import;
        }
        #endregion
    }
}
