/*
 * Imports new or edited employee rows from the class's staging DataSet table into five HR business
 * objects: employee info, other details, contract, position and status. Each row gets its own
 * connection, its own transaction and one version id. The row's personnel branch is resolved, its
 * employee id is generated or checked for reuse, and its identity number and enroll number are
 * checked. Matching columns are then copied into a fresh row of each object, with special rules
 * for some column names. The outcome is written back onto the staging row as a KeyField1 status
 * and an ErrorString message, and the five objects are cleared after every row so each save sees
 * only that employee's rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Business;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.PR;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        /// <summary>
        /// Returns how many staging rows were saved. listEmployeeError is overwritten with the
        /// empty string, then collects the ids of rows rejected by the id, identity number and
        /// enroll number checks. date_defaul stands in for a missing StartDate and for DBNull in
        /// several date columns. Rows that fail with a GARRERIAException inside the per-row handler
        /// are marked on the staging row but are not added to listEmployeeError. Only BehaviorID 1
        /// does any work; any other value leaves every row as it was and returns 0.
        /// </summary>
        public int Import_CV_Json(ref string listEmployeeError, DateTime date_defaul)
        {
            // c counts only rows whose UpdateObjectList call returned without throwing, so rows
            // rejected by a check or marked by the GARRERIAException handler never raise it.
            int c = 0;
            try
            {
                // Each business object is built once, before the loop, and reused for every
                // staging row. AddNew appends a row to its table and the finally block clears the
                // five listed objects after each employee, which is what makes the later Rows[0]
                // reads point at the current employee.
                Hr_Employee_Infor _Hr_Employee_Infor = new Hr_Employee_Infor(this.GARRERIAMain, true);
                Hr_Employee_Status _Hr_Employee_Status = new Hr_Employee_Status(this.GARRERIAMain, true);
                Hr_Employee_Education _Hr_Employee_Education = new Hr_Employee_Education(this.GARRERIAMain, true);
                Pr_Employee_Salary_Base _Pr_Employee_Salary_Base = new Pr_Employee_Salary_Base(this.GARRERIAMain, true);
                Hr_Employee_Contract _Hr_Employee_Contract = new Hr_Employee_Contract(this.GARRERIAMain, true);
                Hr_Employee_Position _Hr_Employee_Position = new Hr_Employee_Position(this.GARRERIAMain, true);
                Hr_Employee_Other _Hr_Employee_Other = new Hr_Employee_Other(this.GARRERIAMain, true);
                Hr_Employee_Images _Hr_Employee_Images = new Hr_Employee_Images(this.GARRERIAMain, true);
                Hr_Employee_Position_Concurrently _Hr_Employee_Position_Concurrently = new Hr_Employee_Position_Concurrently(this.GARRERIAMain, true);
                // Holds the five objects that get a fresh row per employee; the finally block
                // walks this collection and clears each of them, so the order of Add calls is also
                // the order in which they are cleared.
                GARRERIACollection<ObjectBase> array = new GARRERIACollection<ObjectBase>();

                array.Add(_Hr_Employee_Infor);
                array.Add(_Hr_Employee_Status);
                array.Add(_Hr_Employee_Position);
                array.Add(_Hr_Employee_Contract);
                array.Add(_Hr_Employee_Other);
                // trans stays null whenever WorkingMode is not 0, and that null is what the two id
                // generators then receive as their transaction argument.
                DbTransaction trans = null;
                // listEmployeeError is a ref parameter, so clearing it here discards whatever text
                // the caller passed in; every later MergString call appends to this empty start.
                listEmployeeError = string.Empty;
                string IDEmployee = string.Empty;
                int enroll_Number = 0;
                string list_Enroll_Number = string.Empty;
                // i_edit and borough are passed by ref into AutoCreateEmployeeId, and i_edit also
                // into AutoCreateEnrollNumber. They are declared outside the loop and not reset
                // per row, so whatever one generator call leaves in them is what the next row's
                // call starts from, beginning at 1 and "on1".
                decimal i_edit = 1;
                string borough = "on1";
                // date_Start is recomputed for every row from its StartDate cell and is only
                // passed to AutoCreateEmployeeId.
                DateTime date_Start = DateTime.Today;
                string IDOrganization = string.Empty;
                string IDEmployee_Position = string.Empty;
                string IDEmployee_Position_Title = string.Empty;
                string Security_Level = string.Empty;
                string IDEmployee_Contract = string.Empty;
                string IDEmployee_Contract_Type = string.Empty;
                string identtitynoField = string.Empty;
                string IDEmployee_Type = string.Empty;
                string Personnel_Branch = string.Empty;
                // hSOut gets all seven keys once, before the loop, so per-row code can overwrite
                // the entries through the indexer; calling Hashtable.Add again with an existing
                // key would throw ArgumentException.
                Hashtable hSOut = new Hashtable();
                hSOut.Add("IDOrganization", IDOrganization);
                hSOut.Add("IDEmployee_Position", IDEmployee_Position);
                hSOut.Add("IDEmployee_Position_Title", IDEmployee_Position_Title);
                hSOut.Add("IDEmployee_Contract", IDEmployee_Contract);
                hSOut.Add("IDEmployee_Contract_Type", IDEmployee_Contract_Type);
                hSOut.Add("identitynoField", identtitynoField);
                hSOut.Add("Personnel_Branch", Personnel_Branch);
                // The staging rows are walked with the collection's enumerator. Setting column
                // values and calling EndEdit on the current row changes no row membership, so the
                // enumeration can go on while the row is being marked.
                IEnumerator enrow = this.DataSet.Tables[this.TableName].Rows.GetEnumerator();

                while (enrow.MoveNext())
                {
                    // Each element of a DataRowCollection is a DataRow, so the cast from the
                    // non-generic enumerator cannot fail.
                    DataRow _rowCur = (DataRow)enrow.Current;

                    // Unchanged rows were not touched since loading, and deleted rows are gone; both
                    // are skipped. Only new or edited staging rows are imported.
                    if (_rowCur.RowState != DataRowState.Unchanged && _rowCur.RowState != DataRowState.Deleted)
                    {
                        // Only BehaviorID 1 has a case. For any other value the switch does
                        // nothing, the row keeps its cells and status, and c stays unchanged.
                        switch (this.BehaviorID)
                        {
                            case 1:
                                {
                                    // A fresh version id for each staging row; UpdateObjectList
                                    // receives it so the rows saved for this one employee share
                                    // the same id.
                                    Guid itemIDVer = Guid.NewGuid();
                                    // The connection is created per row and disposed when the
                                    // using block ends, after the finally has cleared the objects.
                                    // That includes rows that leave early through continue,
                                    // because continue still runs the finally and the using
                                    // disposal.
                                    using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                                    {
                                        try
                                        {
                                            // Resetting trans per row means a transaction object
                                            // from the previous row is never handed to the
                                            // generators for this row, in particular in online
                                            // mode where it is not reassigned.
                                            trans = null;
                                            if (GARRERIAMain.DbMain.WorkingMode == 0)
                                            {
                                                // In local mode the connection must be opened before
                                                // BeginTransaction, which needs an open connection;
                                                // the resulting transaction is what the id and
                                                // enroll number generators receive.
                                                conn.Open();
                                                trans = conn.BeginTransaction();
                                            }
                                            else
                                            {
                                                // Online mode leaves the transaction to DbMain, and
                                                // trans stays null for the generator calls below.
                                                GARRERIAMain.DbMain.BeginTransactionOnline();
                                            }
                                            // Every per-row value is reset before the staging row
                                            // is read. A row that left early through continue
                                            // therefore leaves no id, position, contract type,
                                            // branch or enroll number behind for the next row.
                                            IDEmployee = string.Empty;
                                            IDOrganization = string.Empty;
                                            IDEmployee_Position = string.Empty;
                                            IDEmployee_Position_Title = string.Empty;
                                            enroll_Number = 0;
                                            Security_Level = string.Empty;
                                            IDEmployee_Contract = string.Empty;
                                            IDEmployee_Contract_Type = string.Empty;
                                            identtitynoField = string.Empty;
                                            IDEmployee_Type = string.Empty;
                                            Personnel_Branch = string.Empty;
                                            // Progress caption while the row is being checked; the
                                            // full name is trimmed before being placed in the
                                            // translated text.
                                            this.GARRERIAMain.WaitDialogSetCaption(GARRERIA.Base.Languages.Translate("Đang quét dữ liệu nhân viên: {0}", _rowCur["FullName"].ToString().Trim()));
                                            // A null or DBNull StartDate falls back to
                                            // date_defaul. Any other value goes through
                                            // Convert.ToDateTime, which throws FormatException or
                                            // InvalidCastException for text that is not a date.
                                            // This step is outside the inner try, so such an
                                            // exception is caught by neither GARRERIAException
                                            // handler and leaves the method.
                                            if (_rowCur["StartDate"] == null || _rowCur["StartDate"] == System.DBNull.Value)
                                                date_Start = date_defaul;
                                            else date_Start = Convert.ToDateTime(_rowCur["StartDate"]);
                                            // All ids are trimmed, so padding around a value in
                                            // the staging data does not reach the existence and
                                            // duplicate checks or the generator.
                                            IDEmployee = _rowCur["IDEmployee"].ToString().Trim();
                                            IDEmployee_Position = _rowCur["IDEmployee_Position"].ToString().Trim();
                                            IDEmployee_Position_Title = _rowCur["IDEmployee_Position_Title"].ToString().Trim();
                                            IDEmployee_Contract = _rowCur["IDEmployee_Contract"].ToString().Trim();
                                            IDEmployee_Contract_Type = _rowCur["IDEmployee_Contract_Type"].ToString().Trim();
                                            IDEmployee_Type = _rowCur["IDEmployee_Type"].ToString().Trim();
                                            // Org_Table must be present in the DataSet and must
                                            // have a primary key. DataRowCollection.Find throws
                                            // MissingPrimaryKeyException when the table has none,
                                            // and returns null when no row carries the given key.
                                            DataRowCollection row_Org = this.DataSet.Tables["Org_Table"].Rows;
                                            // Find takes an array of key values; a single element
                                            // matches a one-column primary key, here the trimmed
                                            // personnel alias from the staging row.
                                            object[] findValue = new object[1];
                                            findValue[0] = _rowCur["IDEmployee_Personnel_Alias"].ToString().Trim();
                                            string var_tmp;
                                            DataRow data_Row_Find;

                                            // When the alias matches an Org_Table row, that row's
                                            // IDOrganization becomes the branch for this employee.
                                            // A blank or unknown alias finds nothing and the
                                            // branch falls back to the boot organization id from
                                            // Dm_HR_Organization. The branch is later written into
                                            // the Other row and into hSOut.
                                            data_Row_Find = row_Org.Find(findValue);
                                            if (data_Row_Find != null)
                                            {
                                                var_tmp = _rowCur["IDEmployee_Personnel_Alias"].ToString().Trim();
                                                Personnel_Branch = data_Row_Find["IDOrganization"].ToString().Trim();
                                            }
                                            else
                                            {
                                                var_tmp = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
                                                Personnel_Branch = Dm_HR_Organization.GetIdOrganization_Boot(GARRERIAMain);
                                            }


                                            // The branch runs when the trimmed IDEmployee is
                                            // empty, and only then is an id generated. A supplied
                                            // id skips generation and goes to the existence check
                                            // in the else-if instead.
                                            if (IDEmployee == string.Empty
                                                || IDEmployee == string.Empty.Trim())
                                            {
                                                // Loads this row's branch, position, title, contract
                                                // and contract type into hSOut for the generator.
                                                // The IDOrganization key gets Personnel_Branch, and
                                                // identitynoField gets the empty string set during
                                                // the per-row reset.
                                                hSOut["IDOrganization"] = Personnel_Branch;
                                                hSOut["IDEmployee_Position"] = IDEmployee_Position;
                                                hSOut["IDEmployee_Position_Title"] = IDEmployee_Position_Title;
                                                hSOut["IDEmployee_Contract"] = IDEmployee_Contract;
                                                hSOut["IDEmployee_Contract_Type"] = IDEmployee_Contract_Type;
                                                hSOut["identitynoField"] = identtitynoField;
                                                hSOut["Personnel_Branch"] = Personnel_Branch;

                                                // AutoCreateEmployeeId reports through its return
                                                // value. An empty string means success, with the new
                                                // id written into IDEmployee by ref. Any other text
                                                // is treated as failure and the row is rejected.
                                                // borough and i_edit may also come back changed by
                                                // ref and carry into later rows.
                                                identtitynoField = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, trans, hSOut, date_Start, ref borough, ref IDEmployee, ref i_edit);
                                                if (identtitynoField != string.Empty)
                                                {
                                                    // On failure the id, which may still be empty, is
                                                    // appended to listEmployeeError with "," as
                                                    // separator. The row is flagged ERROR with a
                                                    // translated message and skipped; continue still
                                                    // runs the finally, which clears the objects.
                                                    listEmployeeError = Utilities.Utils.MergString(listEmployeeError, IDEmployee, ",");
                                                    _rowCur["KeyField1"] = Hr_List_Status_Import.ERROR;
                                                    _rowCur["ErrorString"] = GARRERIA.Base.Languages.Translate("Nhân viên: {0}, thông tin tên bị thiếu!", IDEmployee);
                                                    _rowCur.EndEdit();
                                                    continue;
                                                }
                                                else
                                                {
                                                    // Writes the generated id back onto the staging row,
                                                    // so the IDEMPLOYEE copy cases below read it from
                                                    // the row and the caller sees the new id.
                                                    _rowCur["IDEmployee"] = IDEmployee;
                                                    _rowCur.EndEdit();
                                                }
                                            }
                                            // Kiểm tra sự trùng lập mã nhân viên đã được nhập trước đó hay chưa
                                            else if (Hr_Employee_Info_Temp_New.CheckExistEmployeeId(GARRERIAMain, IDEmployee))
                                            {
                                                // A supplied id that CheckExistEmployeeId reports as
                                                // existing is rejected before any object row is
                                                // created. Generated ids never reach this test,
                                                // because the else-if runs only when IDEmployee was
                                                // given.
                                                listEmployeeError = Utilities.Utils.MergString(listEmployeeError, _rowCur["IDEmployee"].ToString()," ,");
                                                _rowCur["KeyField1"] = Hr_List_Status_Import.ERROR;
                                                _rowCur["ErrorString"] = GARRERIA.Base.Languages.Translate("Nhân viên: {0},  Mã nhân viên đã tồn tại!", _rowCur["IDEmployee"].ToString());
                                                _rowCur.EndEdit();
                                                continue;
                                            }

                                            // A second caption, now showing the final id, which is
                                            // generated or supplied, next to the full name.
                                            GARRERIAMain.WaitDialogSetCaption(GARRERIA.Base.Languages.Translate("Nhân viên: {0} - {1}", _rowCur["IDEmployee"].ToString().Trim(), _rowCur["FullName"].ToString().Trim()));
                                            // The identity-number check is skipped when the column
                                            // is missing or the value is empty. If the check does
                                            // run, int.Parse on verifyfield throws when that field
                                            // is empty or not numeric, and the exception is not a
                                            // GARRERIAException.
                                            if (_rowCur.Table.Columns.Contains("IdentityNo"))
                                            {
                                                // Each nested test must pass before the identity
                                                // number check runs; DBNull.Value.ToString() is the
                                                // empty string, so the empty test below also filters
                                                // out DBNull cells.
                                                if (_rowCur["IdentityNo"] != null)
                                                {
                                                    if (_rowCur["IdentityNo"].ToString() != string.Empty)
                                                    {
                                                        // CheckDuplycateIdentityNo returns true on a clash
                                                        // and sets identtitynoField through out to the
                                                        // employee already holding the number; that value
                                                        // goes into the message. The last argument is true
                                                        // only when verifyfield parses to exactly 1.
                                                        if (Hr_Employee_Info_Temp_New.CheckDuplycateIdentityNo(GARRERIAMain, IDEmployee, _rowCur["IdentityNo"].ToString(), out identtitynoField, int.Parse(_rowCur["verifyfield"].ToString()) == 1))
                                                        {
                                                            // A clash appends the id with " ," as separator,
                                                            // marks the row ERROR and moves on to the next
                                                            // staging row without building any object rows.
                                                            listEmployeeError = Utilities.Utils.MergString(listEmployeeError, IDEmployee, " ,");
                                                            _rowCur["KeyField1"] = Hr_List_Status_Import.ERROR;
                                                            _rowCur["ErrorString"] = GARRERIA.Base.Languages.Translate("Nhân viên: {0}, {1}: {2}, đã được sử dụng bởi nhân viên: {3}", IDEmployee, "So Chung Minh Thu", _rowCur["IdentityNo"].ToString(), identtitynoField);
                                                            _rowCur.EndEdit();
                                                            continue;
                                                        }
                                                    }
                                                }
                                            }
                                            // Without an Enroll_Number column in the staging
                                            // table, enroll_Number keeps the 0 from the per-row
                                            // reset, and that 0 is what the Other row receives.
                                            if (_rowCur.Table.Columns.Contains("Enroll_Number"))
                                            {
                                                if (_rowCur["Enroll_Number"] != null)
                                                {
                                                    // int.TryParse leaves enroll_Number at 0 when the
                                                    // cell is not an integer, for example "A12" or an
                                                    // empty DBNull text, and that 0 then goes through
                                                    // the threshold test below like any parsed number.
                                                    bool parse = int.TryParse(_rowCur["Enroll_Number"].ToString(), out enroll_Number);
                                                    // Numbers above the SQL_Fixed_Char_Int threshold are
                                                    // kept as given and only checked for reuse by
                                                    // another employee. All others get a generated
                                                    // number from AutoCreateEnrollNumber.
                                                    if (enroll_Number > (int)ConstantValues.SQL_Fixed_Char_Int)
                                                    {
                                                        // Check_Enroll_Number returning true means another
                                                        // employee already uses this number; the row is then
                                                        // rejected in the same way as the identity number
                                                        // check.
                                                        if (Hr_Employee_Other_Temp_New.Check_Enroll_Number(GARRERIAMain, enroll_Number, _rowCur["IDEmployee"].ToString()))
                                                        {   
                                                            listEmployeeError = Utilities.Utils.MergString(listEmployeeError, _rowCur["IDEmployee"].ToString(), " ,");
                                                            _rowCur["KeyField1"] = Hr_List_Status_Import.ERROR;
                                                            _rowCur["ErrorString"] = GARRERIA.Base.Languages.Translate("Nhân viên: {0}, {1}: {2}, đã được sử dụng bởi nhân viên: {3}", _rowCur["IDEmployee"].ToString(), "Enroll_Number", _rowCur["Enroll_Number"].ToString(), identtitynoField);
                                                            _rowCur.EndEdit();
                                                            continue;
                                                        }

                                                    }
                                                    else
                                                    {
                                                        // Same convention as AutoCreateEmployeeId: an empty
                                                        // return means success, and enroll_Number then holds
                                                        // the new number by ref. The call uses this row's
                                                        // id, the shared i_edit value and the row's
                                                        // transaction, which is null in online mode.
                                                        identtitynoField = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, trans, IDEmployee, i_edit, ref enroll_Number);
                                                        if (identtitynoField != string.Empty)
                                                        {
                                                            listEmployeeError = Utilities.Utils.MergString(listEmployeeError, _rowCur["IDEmployee"].ToString(), " ,");
                                                            _rowCur["KeyField1"] = Hr_List_Status_Import.ERROR;
                                                            _rowCur["ErrorString"] = GARRERIA.Base.Languages.Translate("Nhân viên: {0}, {1}: {2}, đã được sử dụng bởi nhân viên: {3}", _rowCur["IDEmployee"].ToString(), "Enroll_Number", _rowCur["Enroll_Number"].ToString(), identtitynoField);
                                                            _rowCur.EndEdit();
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            // Writes the generated number back onto the staging
                                                            // row, so the ENROLL_NUMBER case of the Other copy
                                                            // reads the same value and the caller can see it.
                                                            _rowCur["Enroll_Number"] = enroll_Number;
                                                            _rowCur.EndEdit();
                                                        }
                                                    }
                                                }
                                            }

                                            // date_default_var starts as date_defaul and later
                                            // presets the contract DateStart and the status
                                            // DateRecord and DateIssuedCard, so a change in the
                                            // FullName case below reaches all three.
                                            DateTime date_default_var = date_defaul;
                                            // The inner try covers building every object row and
                                            // the save. Only GARRERIAException is caught and
                                            // turned into a row error. Other exception types, such
                                            // as the casts on DBNull below, pass through the
                                            // finally and out of the method.
                                            try
                                            {
                                                // The info row. DateRecord is preset before the copy
                                                // loop; if the staging table also has a DateRecord
                                                // column with a usable value, the generic copy below
                                                // replaces this preset.
                                                DataRow _update = _Hr_Employee_Infor.AddNew();
                                                _update["DateRecord"] = Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);
                                                // All five copy loops follow the same pattern. Each
                                                // walks the target table's columns, skips names the
                                                // staging table lacks, and lets the switch handle
                                                // special names, each case ending with continue. All
                                                // other columns fall through to the generic copy.
                                                // Later columns can therefore see what earlier
                                                // columns wrote on the same target row.
                                                IEnumerator il = _update.Table.Columns.GetEnumerator();
                                                while (il.MoveNext())
                                                {
                                                    DataColumn column = (DataColumn)il.Current;
                                                    string columnName = column.ColumnName;
                                                    if (!_rowCur.Table.Columns.Contains(columnName)) continue;
                                                    {
                                                        // The switch compares the upper-cased column name,
                                                        // so a column spelled FullName and one spelled
                                                        // FULLNAME take the same case.
                                                        switch (columnName.ToUpper())
                                                        {
                                                            case "FULLNAME":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            _update[columnName] = _rowCur[columnName];
                                                                            // date_default_var changes only when the full-name
                                                                            // text parses as a date.
                                                                            DateTime parsedFullName;
                                                                            if (DateTime.TryParse(_rowCur[columnName].ToString(), out parsedFullName))
                                                                                date_default_var = parsedFullName;
                                                                        }
                                                                        else
                                                                        {
                                                                            _update[columnName] = date_defaul;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        _update[columnName] = date_defaul;
                                                                    }

                                                                    // The continue skips the generic copy, so the
                                                                    // FullName case alone decides what the info row
                                                                    // receives for that column.
                                                                    continue;
                                                                }
                                                            // IDEmployee takes the staging value when it is
                                                            // present, not blank after trimming, and not equal
                                                            // to ConstantValues.SQL_Character_Empty_Value after
                                                            // upper-casing. Otherwise the local IDEmployee is
                                                            // used, which holds the trimmed or generated id.
                                                            // Example: a cell of only spaces is blank, so the
                                                            // local id is written.
                                                            case "IDEMPLOYEE":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                            {
                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                {
                                                                                    _update[columnName] = _rowCur[columnName];
                                                                                    continue;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                    _update[columnName] = IDEmployee;
                                                                    continue;
                                                                }
                                                            // Normalises the sex column to one of two stored
                                                            // values. The raw text is trimmed and upper-cased,
                                                            // and it is also passed through ConvertStringVNtoEN
                                                            // so accented and unaccented spellings both match.
                                                            // Example: "nu " fails the accented test but
                                                            // converts and upper-cases to "NU", so the stored
                                                            // value is "NỮ".
                                                            case "SEX":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim().ToUpper() == "NAM"
                                                                                || Functions.ConvertStringVNtoEN(_rowCur[columnName].ToString()).Trim().ToUpper() == "NAM")
                                                                            {
                                                                                _update[columnName] = "NAM";
                                                                                continue;
                                                                            }
                                                                        }
                                                                    }
                                                                    // Reached when the first test did not match. A
                                                                    // DBNull, a blank cell or any text other than the
                                                                    // two known spellings also ends with the "NAM"
                                                                    // default just below.
                                                                    if (_rowCur[columnName] != null && _rowCur[columnName] != System.DBNull.Value
                                                                        && (_rowCur[columnName].ToString().Trim().ToUpper() == "NỮ"
                                                                            || Functions.ConvertStringVNtoEN(_rowCur[columnName].ToString()).Trim().ToUpper() == "NU"))
                                                                    {
                                                                        _update[columnName] = "NỮ";
                                                                        continue;
                                                                    }
                                                                    _update[columnName] = "NAM";
                                                                    continue;

                                                                }
                                                            // ActiveID_Status is copied only when its trimmed
                                                            // text is longer than 3 characters: "ABCD" is copied
                                                            // and "ABC" is not. A copy also writes
                                                            // IDEmployee_Status from the staging row through
                                                            // _SetValue. This read requires that column in the
                                                            // staging table, since the DataRow indexer throws
                                                            // ArgumentException for an unknown name.
                                                            case "ACTIVEID_STATUS":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim().Length > 3)
                                                                            {
                                                                                _update[columnName] = _rowCur[columnName];
                                                                                _SetValue(_update, "IDEmployee_Status", _rowCur["IDEmployee_Status"].ToString().Trim());
                                                                                continue;
                                                                            }
                                                                        }
                                                                    }
                                                                    // Short, blank or DBNull values leave both
                                                                    // ActiveID_Status and IDEmployee_Status as AddNew
                                                                    // created them; the generic copy is skipped for this
                                                                    // column too.
                                                                    continue;
                                                                }
                                                            // The same more-than-3-characters rule as
                                                            // ActiveID_Status, paired with
                                                            // IDEmployee_Contract_Type, which likewise must
                                                            // exist as a column in the staging table when the
                                                            // value qualifies.
                                                            case "ACTIVEID_CONTRACT":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim().Length > 3)
                                                                            {
                                                                                _update[columnName] = _rowCur[columnName];
                                                                                _SetValue(_update, "IDEmployee_Contract_Type", _rowCur["IDEmployee_Contract_Type"].ToString().Trim());
                                                                                continue;
                                                                            }
                                                                        }
                                                                    }
                                                                    continue;
                                                                }
                                                            // ActiveID_Staff counts only when the trimmed cell
                                                            // equals "X" in either case. The copied flag is then
                                                            // the key for Cat_HR_List.Find, which needs that
                                                            // table in the DataSet with a primary key. A found
                                                            // category row supplies the staff id and alias;
                                                            // nothing else is set when the lookup misses.
                                                            case "ACTIVEID_STAFF":
                                                                {
                                                                    if (_rowCur[columnName] != null && _rowCur[columnName] != System.DBNull.Value && _rowCur[columnName].ToString().Trim() != ""
                                                                        && _rowCur[columnName].ToString().Trim().ToUpper() == "X")
                                                                    {

                                                                        _update[columnName] = _rowCur[columnName];
                                                                        DataRow dt_Temp = this.DataSet.Tables["Cat_HR_List"].Rows.Find(_update[columnName].ToString());
                                                                        if (dt_Temp != null)
                                                                        {
                                                                            _update["IDEmployee_Staff"] = dt_Temp["IDCategory"];
                                                                            _update["IDEmployee_Staff_Alias"] = dt_Temp["AliasCategory"];
                                                                            // Whether IDEmployee_Type is already filled depends
                                                                            // on column order: it is set only if its column came
                                                                            // earlier in the info table and was copied from the
                                                                            // staging row. When it is empty, the Staff_Type pair
                                                                            // is set; otherwise the category's type id and alias
                                                                            // are joined onto the existing type values with ",".
                                                                            if (_update["IDEmployee_Type"].ToString().Length == 0)
                                                                            {
                                                                                _update["IDEmployee_Staff_Type"] = dt_Temp["IDType"];
                                                                                _update["IDEmployee_Staff_Type_Alias"] = dt_Temp["AliasType"];
                                                                            }
                                                                            else
                                                                            {
                                                                                // The null-conditional guards the ToString call;
                                                                                // MergString then receives the existing type text
                                                                                // first and the category's type id second.
                                                                                string dt_Convert = _update["IDEmployee_Type"]?.ToString();
                                                                                _update["IDEmployee_Type"] = Utilities.Utils.MergString(dt_Convert, dt_Temp["IDType"].ToString(), ",");
                                                                                _update["IDEmployee_Type_Alias"] = Utilities.Utils.MergString(_update["IDEmployee_Type_Alias"]?.ToString(), dt_Temp["AliasType"].ToString(), ",");
                                                                            }


                                                                        }
                                                                    };
                                                                    continue;

                                                                }
                                                            // Part-time flag: the same "X" test and Cat_HR_List
                                                            // lookup as ActiveID_Staff, but a hit sets only the
                                                            // part-time id and alias, with no type handling.
                                                            case "ACTIVEID_PARTTIME":
                                                                {
                                                                    if (_rowCur[columnName] != null && _rowCur[columnName] != System.DBNull.Value && _rowCur[columnName].ToString().Trim() != ""
                                                                        && _rowCur[columnName].ToString().Trim().ToUpper() == "X")
                                                                    {
                                                                        _update[columnName] = _rowCur[columnName];

                                                                        DataRow dt_Temp = this.DataSet.Tables["Cat_HR_List"].Rows.Find(_update[columnName].ToString());
                                                                        if (dt_Temp != null)
                                                                        {
                                                                            _update["IDEmployee_Parttime"] = dt_Temp["IDCategory"];
                                                                            _update["IDEmployee_Parttime_Alias"] = dt_Temp["AliasCategory"];
                                                                        }
                                                                    };
                                                                    continue;

                                                                }
                                                            // Intern flag: when the cell is "X", the flag text
                                                            // itself goes into IDEmployee_Staff, or is placed in
                                                            // front of an existing value with ",". Which branch
                                                            // runs depends on whether an earlier ActiveID_Staff
                                                            // lookup or a generic copy of IDEmployee_Staff
                                                            // already filled it on this row.
                                                            case "ACTIVEID_INTERN":
                                                                {
                                                                    if (_rowCur[columnName] != null && _rowCur[columnName] != System.DBNull.Value && _rowCur[columnName].ToString().Trim() != ""
                                                                        && _rowCur[columnName].ToString().Trim().ToUpper() == "X")
                                                                    {
                                                                        _update[columnName] = _rowCur[columnName];

                                                                        if (_update["IDEmployee_Staff"].ToString().Length == 0)
                                                                        {
                                                                            _update["IDEmployee_Staff"] = _rowCur[columnName];
                                                                        }
                                                                        else
                                                                        {
                                                                            _update["IDEmployee_Staff"] = Utilities.Utils.MergString(_rowCur[columnName]?.ToString(), _update["IDEmployee_Staff"].ToString(), ",");
                                                                        }

                                                                    };
                                                                    continue;

                                                                }
                                                            // Impermanent flag: the same scheme as the intern
                                                            // flag, applied to IDEmployee_Staff_Alias. It is
                                                            // filled directly when empty, and otherwise the flag
                                                            // is put in front with ",".
                                                            case "ACTIVEID_IMPERMANENT":
                                                                {
                                                                    if (_rowCur[columnName] != null && _rowCur[columnName] != System.DBNull.Value && _rowCur[columnName].ToString().Trim() != ""
                                                                        && _rowCur[columnName].ToString().Trim().ToUpper() == "X")
                                                                    {
                                                                        _update[columnName] = _rowCur[columnName];

                                                                        if (_update["IDEmployee_Staff_Alias"].ToString().Length == 0)
                                                                        {
                                                                            _update["IDEmployee_Staff_Alias"] = _rowCur[columnName];
                                                                        }
                                                                        else
                                                                        {
                                                                            // This branch merges with the existing
                                                                            // IDEmployee_Staff_Alias, the column tested
                                                                            // above.
                                                                            _update["IDEmployee_Staff_Alias"] = Utilities.Utils.MergString(_rowCur[columnName]?.ToString(), _update["IDEmployee_Staff_Alias"].ToString(), ",");
                                                                        }
                                                                    };
                                                                    continue;

                                                                }

                                                        }
                                                    }
                                                    // Generic copy for all other shared columns. A value
                                                    // is copied only when it is not DBNull, not blank
                                                    // after trimming, and not equal to
                                                    // ConstantValues.SQL_Character_Empty_Value after
                                                    // upper-casing. The column name must also not
                                                    // contain "_nt", a case-sensitive test: "Name_nt" is
                                                    // never copied, while "Name_NT" is. Skipped columns
                                                    // keep their AddNew default.
                                                    if (_rowCur[columnName] != null)
                                                    {
                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                        {
                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                            {
                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                {
                                                                    if (columnName.IndexOf("_nt") == -1)
                                                                    {
                                                                        // column.ColumnName is the same name as columnName,
                                                                        // so target and source are the column of that name
                                                                        // in each table.
                                                                        _update[column.ColumnName] = _rowCur[column.ColumnName];
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                (il as IDisposable)?.Dispose();
                                                // Ends the info row's edit before the next object's
                                                // row is built.
                                                _update.EndEdit();
                                                // The Other row carries the enroll number and, when
                                                // the staging table has an OrganizationChart_GC
                                                // column, the resolved branch.
                                                DataRow _update1 = _Hr_Employee_Other.AddNew();
                                                // Each copy loop disposes its column enumerator
                                                // after the loop, and only when it implements
                                                // IDisposable.
                                                IEnumerator il1 = _update1.Table.Columns.GetEnumerator();
                                                while (il1.MoveNext())
                                                {
                                                    DataColumn column = (DataColumn)il1.Current;
                                                    string columnName = column.ColumnName;
                                                    // Assigned on every pass of the loop, so
                                                    // Enroll_Number ends as the local number unless the
                                                    // ENROLL_NUMBER case replaces it with the staging
                                                    // cell.
                                                    _update1["Enroll_Number"] = enroll_Number;
                                                    if (!_rowCur.Table.Columns.Contains(columnName)) continue;
                                                    {
                                                        switch (columnName.ToUpper())
                                                        {
                                                            // The same id rule as in the info copy: a usable
                                                            // staging id is used first, otherwise the local
                                                            // IDEmployee.
                                                            case "IDEMPLOYEE":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                            {
                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                {
                                                                                    _update1[columnName] = _rowCur[columnName];
                                                                                    continue;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                    _update1[columnName] = IDEmployee;
                                                                    continue;
                                                                }
                                                            // A non-DBNull staging Enroll_Number is copied as it
                                                            // stands. After a generated number this cell already
                                                            // holds that number, because it was written back
                                                            // earlier, so both paths store the same value.
                                                            case "ENROLL_NUMBER":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            _update1[columnName] = _rowCur[columnName];

                                                                        }
                                                                    }
                                                                    continue;
                                                                }
                                                            case "ORGANIZATIONCHART_GC":
                                                                {
                                                                    // Both fields take the branch resolved for this row,
                                                                    // Personnel_Branch.
                                                                    _update1["IDOrganization"] = Personnel_Branch;
                                                                    // Both assignments run only when the staging table
                                                                    // has an OrganizationChart_GC column; that column
                                                                    // itself is not written on the Other row.
                                                                    _update1["IDEmployee_Personnel_Alias"] = Personnel_Branch;
                                                                    continue;
                                                                }

                                                        }
                                                    }
                                                    // The generic copy rule, identical to the one used
                                                    // for the info row.
                                                    if (_rowCur[columnName] != null)
                                                    {
                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                        {
                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                            {
                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                {
                                                                    if (columnName.IndexOf("_nt") == -1)
                                                                    {
                                                                        _update1[column.ColumnName] = _rowCur[column.ColumnName];
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                                (il1 as IDisposable)?.Dispose();
                                                _update1.EndEdit();
                                                // The contract row. DateStart is preset to
                                                // date_default_var; if the staging table also
                                                // carries a DateStart column with a usable value,
                                                // the generic copy below overwrites this preset.
                                                DataRow _update2 = _Hr_Employee_Contract.AddNew();
                                                _update2["DateStart"] = date_default_var;
                                                IEnumerator il2 = _update2.Table.Columns.GetEnumerator();
                                                while (il2.MoveNext())
                                                {
                                                    DataColumn column = (DataColumn)il2.Current;
                                                    string columnName = column.ColumnName;
                                                    if (!_rowCur.Table.Columns.Contains(columnName)) continue;
                                                    {
                                                        switch (columnName.ToUpper())
                                                        {
                                                            // The same id rule as in the other copies, so all
                                                            // five rows of one employee carry the same id.
                                                            case "IDEMPLOYEE":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                            {
                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                {
                                                                                    _update2[columnName] = _rowCur[columnName];
                                                                                    continue;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                    _update2[columnName] = IDEmployee;
                                                                    continue;
                                                                }
                                                            // DateOfIssue: a DBNull cell becomes date_defaul, so
                                                            // the contract row gets a date whenever the staging
                                                            // table has this column.
                                                            case "DATEOFISSUE":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            _update2[columnName] = _rowCur[columnName];

                                                                        }
                                                                        else _update2[columnName] = date_defaul;
                                                                    }
                                                                    continue;
                                                                }
                                                            // Address: a DBNull cell becomes the empty string
                                                            // instead of staying unset, while any present value,
                                                            // blank or not, is copied unchanged.
                                                            case "ADDRESS":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            _update2[columnName] = _rowCur[columnName];

                                                                        }
                                                                        else _update2[columnName] = string.Empty;
                                                                    }
                                                                    continue;
                                                                }

                                                        }
                                                    }
                                                    // The generic copy rule again, for contract columns
                                                    // without a case of their own.
                                                    if (_rowCur[columnName] != null)
                                                    {
                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                        {
                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                            {
                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                {
                                                                    if (columnName.IndexOf("_nt") == -1)
                                                                    {
                                                                        _update2[column.ColumnName] = _rowCur[column.ColumnName];
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                                (il2 as IDisposable)?.Dispose();
                                                _update2.EndEdit();
                                                // The position row; its DateStart and
                                                // IDEmployee_Personnel_Alias are read back into the
                                                // info object after all rows are built.
                                                DataRow _update4 = _Hr_Employee_Position.AddNew();

                                                IEnumerator il4 = _update4.Table.Columns.GetEnumerator();
                                                while (il4.MoveNext())
                                                {
                                                    DataColumn column = (DataColumn)il4.Current;
                                                    string columnName = column.ColumnName;
                                                    if (!_rowCur.Table.Columns.Contains(columnName)) continue;
                                                    {
                                                        switch (columnName.ToUpper())
                                                        {
                                                            // The same id rule as in the other copies.
                                                            case "IDEMPLOYEE":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                            {
                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                {
                                                                                    _update4[columnName] = _rowCur[columnName];
                                                                                    continue;
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                    _update4[columnName] = IDEmployee;
                                                                    continue;
                                                                }
                                                            // ActiveIDOrganization: a usable value is copied and
                                                            // looked up in Org_Table by primary key. A hit sets
                                                            // IDEmployee_Personnel_Alias to the organization id
                                                            // and IDEmployee_Personnel_Typel_Alias to its alias;
                                                            // a miss leaves both as they were. A blank, DBNull
                                                            // or marker value writes the local IDOrganization
                                                            // into both.
                                                            case "ACTIVEIDORGANIZATION":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                            {
                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                {
                                                                                    _update4[columnName] = _rowCur[columnName];
                                                                                    DataRow dt_Temp = this.DataSet.Tables["Org_Table"].Rows.Find(_update4[columnName].ToString());

                                                                                    if (dt_Temp != null)
                                                                                    {
                                                                                        _update4["IDEmployee_Personnel_Alias"] = dt_Temp["IDOrganization"];
                                                                                        _update4["IDEmployee_Personnel_Typel_Alias"] = dt_Temp["AliasOrganization"];

                                                                                    }
                                                                                    continue;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    _update4["IDEmployee_Personnel_Alias"] = IDOrganization;
                                                                    _update4["IDEmployee_Personnel_Typel_Alias"] = IDOrganization;

                                                                    continue;
                                                                }
                                                            // ActiveIDPosition: a usable value is copied and
                                                            // also placed in IDEmployee_Position, directly when
                                                            // empty or in front of the existing value with ",".
                                                            // Example: with "P2" already copied and
                                                            // ActiveIDPosition "P1", MergString receives "P1"
                                                            // first and "P2" second.
                                                            case "ACTIVEIDPOSITION":
                                                                {
                                                                    if (_rowCur[columnName] != null)
                                                                    {
                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                            {
                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                {
                                                                                    _update4[columnName] = _rowCur[columnName];
                                                                                    if (_update4["IDEmployee_Position"].ToString().Length == 0)
                                                                                    {
                                                                                        _update4["IDEmployee_Position"] = _update4[columnName];
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        _update4["IDEmployee_Position"] = Utilities.Utils.MergString(_update4[columnName]?.ToString(), _update4["IDEmployee_Position"].ToString(), ",");
                                                                                    }
                                                                                    continue;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    continue;
                                                                }
                                                        }
                                                    }
                                                    // The generic copy rule for the remaining position
                                                    // columns.
                                                    if (_rowCur[columnName] != null)
                                                    {
                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                        {
                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                            {
                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                {
                                                                    if (columnName.IndexOf("_nt") == -1)
                                                                    {
                                                                        _update4[column.ColumnName] = _rowCur[column.ColumnName];
                                                                    }

                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                                (il4 as IDisposable)?.Dispose();
                                                _update4.EndEdit();

                                                // date_min begins as date_default_var and presets
                                                // DateRecord and DateIssuedCard on the status row;
                                                // staging values can replace both in the loop below.
                                                DateTime date_min = date_default_var;
                                                DataRow _update3 = _Hr_Employee_Status.AddNew();
                                                _update3["DateRecord"] = date_min;
                                                _update3["DateIssuedCard"] = date_min;
                                                // The status loop runs its guards before the switch.
                                                // Only columns that exist in the staging table and
                                                // hold a real value reach a case, while blank,
                                                // DBNull or marker cells leave the target at its
                                                // preset or AddNew default.
                                                IEnumerator il3 = _update3.Table.Columns.GetEnumerator();
                                                while (il3.MoveNext())
                                                {
                                                    DataColumn column = (DataColumn)il3.Current;
                                                    string columnName = column.ColumnName;
                                                    if (_rowCur.Table.Columns.Contains(columnName))
                                                    {
                                                        if (_rowCur[columnName] != null)
                                                        {
                                                            if (_rowCur[columnName] != System.DBNull.Value)
                                                            {
                                                                if (_rowCur[columnName].ToString().Trim() != "")
                                                                {
                                                                    if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                    {
                                                                        switch (columnName.ToUpper())
                                                                        {
                                                                            case "IDEMPLOYEE":
                                                                                {
                                                                                    if (_rowCur[columnName] != null)
                                                                                    {
                                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                                        {
                                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                                            {
                                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                                {
                                                                                                    _update3[columnName] = _rowCur[columnName];
                                                                                                    continue;
                                                                                                }

                                                                                            }

                                                                                        }
                                                                                    }
                                                                                    _update3[columnName] = IDEmployee;
                                                                                    continue;
                                                                                }
                                                                            // A staging DateRecord replaces the preset, and
                                                                            // Convert.ToDateTime on the same value also updates
                                                                            // date_min.
                                                                            case "DATERECORD":
                                                                                {
                                                                                    if (_rowCur[columnName] != null)
                                                                                    {
                                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                                        {
                                                                                            _update3[columnName] = _rowCur[columnName];
                                                                                            date_min = Convert.ToDateTime(_rowCur[columnName]);

                                                                                        }
                                                                                        else _update3[columnName] = date_defaul;
                                                                                    }
                                                                                    continue;
                                                                                }
                                                                            // A staging DateIssuedCard replaces the date_min
                                                                            // preset.
                                                                            case "DATEISSUEDCARD":
                                                                                {
                                                                                    if (_rowCur[columnName] != null)
                                                                                    {
                                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                                        {
                                                                                            _update3[columnName] = _rowCur[columnName];

                                                                                        }
                                                                                        else _update3[columnName] = date_defaul;
                                                                                    }
                                                                                    continue;
                                                                                }
                                                                            // IDEmployee_Status takes the staging value once it
                                                                            // has passed the outer guards, after which the case
                                                                            // continues to the next column.
                                                                            case "IDEMPLOYEE_STATUS":
                                                                                {
                                                                                    if (_rowCur[columnName] != null)
                                                                                    {
                                                                                        if (_rowCur[columnName] != System.DBNull.Value)
                                                                                        {
                                                                                            if (_rowCur[columnName].ToString().Trim() != "")
                                                                                            {
                                                                                                if (_rowCur[columnName].ToString().Trim().ToUpper() != ConstantValues.SQL_Character_Empty_Value)
                                                                                                {
                                                                                                    _update3[columnName] = _rowCur[columnName];
                                                                                                    continue;
                                                                                                }

                                                                                            }

                                                                                        }
                                                                                    }
                                                                                    _update3[columnName] = IDEmployee;
                                                                                    continue;
                                                                                }
                                                                        }
                                                                        // All other status columns are copied only when
                                                                        // their value is at least 3 characters long and
                                                                        // starts with "ID_", compared case-sensitively.
                                                                        // Example: "ID_ACTIVE" is copied; "id_active" and
                                                                        // "ACTIVE" are not.
                                                                        if (_rowCur[columnName].ToString().Length >= 3)
                                                                        {
                                                                            if (_rowCur[columnName].ToString().Substring(0, 3) == "ID_")
                                                                            {
                                                                                _update3[columnName] = _rowCur[columnName];
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                                (il3 as IDisposable)?.Dispose();
                                                _update3.EndEdit();

                                                // tinh toan thoi gian hop dong
                                                if (!_rowCur.Table.Columns.Contains("ContractPeriod") ||
                                                (_rowCur["ContractPeriod"] == null || _rowCur["ContractPeriod"] == System.DBNull.Value))
                                                {
                                                    // The contract period is computed from the contract
                                                    // row only when the staging table lacks
                                                    // ContractPeriod or its cell is null or DBNull; a
                                                    // supplied period stays as copied.
                                                    _Hr_Employee_Contract.Calculate_ContractPeriod(_update2);
                                                }
                                                // DateModified mirrors DateStart after the copy, so
                                                // a staging DateStart value carries into both
                                                // columns.
                                                _update2["DateModified"] = _update2["DateStart"];
                                                {

                                                    _update2.EndEdit();
                                                    // These reads take Rows[0] of each object's table,
                                                    // which is this employee's row only because the
                                                    // finally block clears all five objects after every
                                                    // row. Convert.ToDateTime throws
                                                    // InvalidCastException on DBNull, and that exception
                                                    // is not caught by the per-row handler.
                                                    _Hr_Employee_Infor.SetValue("DateValueStartWork", Convert.ToDateTime(_Hr_Employee_Contract.DataTable.Rows[0]["DateStart"]));
                                                    // IDEmployee_Personnel_Alias is set twice; the value
                                                    // from the position row comes second and is the one
                                                    // written last.
                                                    _Hr_Employee_Infor.SetValue("IDEmployee_Personnel_Alias", _Hr_Employee_Contract.DataTable.Rows[0]["IDOrganization"].ToString());
                                                    // TaxDateOfIssue comes from the Other row's
                                                    // DateOfIssue, which the Other loop fills only
                                                    // through the generic copy, so it needs a usable
                                                    // DateOfIssue cell in the staging table.
                                                    _Hr_Employee_Infor.SetValue("TaxDateOfIssue", Convert.ToDateTime(_Hr_Employee_Other.DataTable.Rows[0]["DateOfIssue"]));
                                                    _Hr_Employee_Infor.SetValue("Enroll_Number", _Hr_Employee_Other.DataTable.Rows[0]["Enroll_Number"].ToString());
                                                    _Hr_Employee_Infor.SetValue("DateOfStart_WorkPosition", Convert.ToDateTime(_Hr_Employee_Position.DataTable.Rows[0]["DateStart"]));
                                                    _Hr_Employee_Infor.SetValue("IDEmployee_Personnel_Alias", _Hr_Employee_Position.DataTable.Rows[0]["IDEmployee_Personnel_Alias"].ToString());


                                                }
                                                // Saves every object under the one version id. A
                                                // GARRERIAException here marks the row as failed
                                                // instead of stopping the import.
                                                this.UpdateObjectList(itemIDVer);

                                                // The row is marked ADD_NEW with a translated
                                                // success message only after the save returned.
                                                _rowCur["KeyField1"] = Hr_List_Status_Import.ADD_NEW;
                                                _rowCur["ErrorString"] = GARRERIA.Base.Languages.Translate("Xử lý thành công");
                                                _rowCur.EndEdit();


                                                c = c + 1;
                                                enroll_Number++;//bước nhảy của mã chấm côn

                                            }
                                            catch (GARRERIAException fte)
                                            {
                                                // A GARRERIAException from any step in the inner try
                                                // marks the row ERROR. The message is looked up from
                                                // the exception's table name, this object's table
                                                // name and the exception id. The id is not added to
                                                // listEmployeeError, and the loop goes on to the
                                                // next staging row.
                                                _rowCur["KeyField1"] = Hr_List_Status_Import.ERROR;
                                                _rowCur["ErrorString"] = GARRERIA.Base.Languages.GetMessageFromList(fte.TableName, this.TableName, fte.ExceptionID);

                                                _rowCur.EndEdit();

                                            }

                                        }                                       
                                        finally
                                        {
                                            // Runs for every row that entered case 1, whether it
                                            // was saved, skipped through continue or failed. The
                                            // next row's AddNew calls then start from cleared
                                            // objects and the Rows[0] reads stay on the current
                                            // employee.
                                            foreach (ObjectBase objBase in array)
                                                objBase.Clear();
                                        }

                                        // Reached only by rows that did not leave through
                                        // continue; those rows call EndEdit themselves before
                                        // continuing.
                                        _rowCur.EndEdit();
                                    }

                                    // Ends case 1 for this row; control returns to the while loop,
                                    // which moves to the next staging row.
                                    break;
                                }

                        }

                    }

                }
            }
            catch (GARRERIAException fe)
            {
                // A GARRERIAException raised outside the per-row handler, for example from a
                // validation check or an id generator, is passed to the caller. listEmployeeError
                // and the staging rows keep whatever was written before it.
                throw fe;

            }
            // c is the number of rows saved in this call. Rows rejected by a check, rows marked
            // from a GARRERIAException and rows skipped by BehaviorID add nothing.
            return c;

        }
    }
}
