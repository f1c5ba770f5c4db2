/*
 * Imports staged employee rows from this object's own table into new employee master, other-info,
 * position, contract, address and image records, one source row at a time, each under its own
 * connection. For each added or modified row it resolves the department and organization, checks
 * or generates the employee id and enroll number, and flags the row as an error and moves on when
 * a check fails. Rows that pass are copied column by column into new rows of each target object
 * and saved through UpdateObjectList. Each source row then gets an import status and a note. The
 * target objects are created once and cleared after every row, so each save sees only the current
 * row's data.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.HRMBusiness.PR;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import : ObjectBase
    {
        /// <summary>
        /// Returns the number of source rows that were saved. list_employee_error is emptied first
        /// and then grows with one entry per rejected row. date_defaul is used as the accepted date
        /// when a row has none, and as the starting effective date for position, contract and
        /// master dates. base.DataSet must hold this object's table plus the organization, job
        /// title and positions tables, each with a primary key, because the method calls
        /// DataRowCollection.Find on them and Find throws on a table without a key.
        /// </summary>
        public int Import_CV_New(ref string list_employee_error, DateTime date_defaul)
        {
            int result = 0;
            try
            {
                // The ref string is cleared here, so any text the caller passed in is discarded
                // rather than appended to.
                list_employee_error = string.Empty;
                GARRERIA.HRMBusiness.HR.Hr_Employee_Infor hr_employee_main = new Hr_Employee_Infor(GARRERIAMain, false, true);
                // The primary key on the employee id column makes ADO.NET reject a second row with
                // the same id in this table with a ConstraintException. That exception is not a
                // GARRERIAException, so it escapes the per-row catch and ends the whole import
                // through the outer catch.
                hr_employee_main.DataTable.PrimaryKey = new DataColumn[] { hr_employee_main.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID] };


                GARRERIA.HRMBusiness.HR.Hr_Employee_Other hr_employee_other = new Hr_Employee_Other(GARRERIAMain, false, true);
                // This table is keyed only on the employee id column taken from the master class's
                // field constant, so at most one other-info row per employee can sit in it at
                // once.
                hr_employee_other.DataTable.PrimaryKey = new DataColumn[] { hr_employee_other.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID] };


                GARRERIA.HRMBusiness.HR.Hr_Employee_Status hr_employee_status = new Hr_Employee_Status(GARRERIAMain, false, true);
                // Status rows are keyed by employee id plus authorized date, so one employee may
                // hold several status rows as long as their dates differ. Business rule checking
                // is turned off for this object during the import.
                hr_employee_status.DataTable.PrimaryKey = new DataColumn[] { hr_employee_status.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID], hr_employee_status.DataTable.Columns[GARRERIA.HRMBusiness.HR.Hr_Employee_Status.FLD_AUTHORIZED_DATE] };
                hr_employee_status.check_businessRule = false;


                GARRERIA.HRMBusiness.HR.Hr_Employee_Position hr_employee_position = new Hr_Employee_Position(GARRERIAMain, false, true);
                // Position rows use a three-part key of employee id, department and position, so
                // the same employee can appear under different department and position pairs.
                hr_employee_position.DataTable.PrimaryKey = new DataColumn[] { hr_employee_position.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID], hr_employee_position.DataTable.Columns[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT], hr_employee_position.DataTable.Columns[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] };
                hr_employee_position.check_businessRule = false;


                GARRERIA.HRMBusiness.HR.Hr_Employee_Contract hr_employee_contract = new Hr_Employee_Contract(GARRERIAMain, false, true);
                // Contract rows are keyed by employee id plus signed date. Business rule checking
                // is switched off here as well.
                hr_employee_contract.DataTable.PrimaryKey = new DataColumn[] { hr_employee_contract.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID], hr_employee_contract.DataTable.Columns[GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.FLD_SIGNED_DATE] };
                hr_employee_contract.check_businessRule = false;

                GARRERIA.HRMBusiness.HR.Hr_Employee_Address_New hr_employee_address = new Hr_Employee_Address_New(GARRERIAMain, false);
                // The address object is built with the two-argument constructor, unlike most of
                // the others, and is keyed on employee id alone.
                hr_employee_address.DataTable.PrimaryKey = new DataColumn[] { hr_employee_address.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID] };


                // The images object gets no primary key, so no uniqueness is enforced on its rows
                // inside the DataTable.
                GARRERIA.HRMBusiness.HR.Hr_Employee_Images hr_employee_images = new Hr_Employee_Images(GARRERIAMain, false);


                GARRERIA.HRMBusiness.HR.Hr_Employee_Education hr_education = new Hr_Employee_Education(GARRERIAMain, false, true);
                // Education rows are keyed by employee id, degree and major.
                hr_education.DataTable.PrimaryKey = new DataColumn[] { hr_education.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID], hr_education.DataTable.Columns[Hr_Employee_Education.FLD_ID_EDUCATION_DEGREE], hr_education.DataTable.Columns[Hr_Employee_Education.FLD_ID_MAJOR] };


                GARRERIA.HRMBusiness.PR.Pr_Employee_Salary_Base pr_employee_salary = new Pr_Employee_Salary_Base(GARRERIAMain, false, true);
                // Salary rows are keyed by employee id and authorized date. They are created here,
                // but no row is added to them in this method.
                pr_employee_salary.DataTable.PrimaryKey = new DataColumn[] { pr_employee_salary.DataTable.Columns[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID], pr_employee_salary.DataTable.Columns[Pr_Employee_Salary_Base.FLD_AUTHORIZED_DATE] };

                // This list exists so that the finally block can clear every target object after
                // each source row, whatever the outcome. Any new target object must be added here,
                // or rows left in it would carry over into the next row's save.
                GARRERIACollection<ObjectBase> list_object = new GARRERIACollection<ObjectBase>();
                list_object.Add(hr_employee_main);
                list_object.Add(hr_employee_position);
                list_object.Add(hr_employee_contract);
                list_object.Add(hr_employee_status);
                list_object.Add(hr_employee_other);
                list_object.Add(hr_education);
                list_object.Add(pr_employee_salary);
                list_object.Add(hr_employee_address);
                list_object.Add(hr_employee_images);

                // trans stays null when the database is not reached directly. The helper calls
                // receive it as passed, whether or not a transaction was opened.
                DbTransaction trans = null;
                // id_autoincr is declared outside the loop and passed by ref to
                // AutoCreateEmployeeId, so a value changed by that call carries into later rows of
                // the same import. It starts at 1.
                Decimal id_autoincr = 1;

                // This preset text is also what the id check compares against, case-insensitively,
                // to decide that an id must be generated.
                string employee_id = "ma so nhan vien neu fai sinh tu dong";

                // vcheck_place is passed by ref to AutoCreateEmployeeId and is never reset inside
                // the loop, so whatever that call leaves in it persists across rows.
                string vcheck_place = string.Empty;
                string check_message = string.Empty;

                // dcheck_place is the accepted date handed to AutoCreateEmployeeId. It is
                // reassigned for every row before use.
                DateTime dcheck_place = DateTime.Today;

                string id_department = string.Empty;
                string id_organization = string.Empty;
                string id_position = string.Empty;
                string id_contract_type = string.Empty;
                int enroll_number = 0;
                string enroll_number_text = string.Empty;
                string update_temp_id = string.Empty;
                string full_name = string.Empty;


                // The Hashtable stores copies of the current string references, which are all
                // empty here. Strings are immutable, so later reassignment of the locals does not
                // reach the table; that is why each entry is written again explicitly before id
                // generation.
                Hashtable command_parameter = new Hashtable
                                {
                                    {GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT, id_department},
                                    {GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_ORGANIZATION, id_organization},
                                    {GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION, id_position},
                                    {GARRERIA.Base.Business.Hr_Employee_Infor.FLD_ENROLL_NUMBER, enroll_number_text},
                                    {GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.FLD_ID_CONTRACT_TYPE, id_contract_type},
                                    {GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_UPDATE_TEMP_ID, update_temp_id},
                                    {GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_FULL_NAME, full_name}
                                };


                // The loop walks every row of this object's table. Each row is handled on its own
                // connection, and failures are recorded on the row itself rather than stopping the
                // loop.
                foreach (DataRow vdrList in base.DataSet.Tables[base.TableName].Rows)
                {
                    // Per-row values are reset so nothing from the previous row can leak into this
                    // one, including the path where a row is skipped by a continue.
                    update_temp_id = string.Empty;
                    employee_id = "ma so nhan vien neu fai sinh tu dong";
                    id_department = string.Empty;
                    id_organization = string.Empty;
                    id_position = string.Empty;
                    // Convert.ToInt32("0") yields 0, the same as assigning the literal.
                    enroll_number = Convert.ToInt32("0");
                    id_contract_type = string.Empty;
                    full_name = string.Empty;
                    check_message = string.Empty;
                    // Rows whose state is Unchanged or Deleted are skipped, so only rows added or
                    // edited in the staged table are imported.
                    if (vdrList.RowState != DataRowState.Unchanged && vdrList.RowState != DataRowState.Deleted)
                    {
                        // The using block disposes the connection at the end of each row,
                        // including when a validation failure leaves through continue.
                        using (DbConnection connect = this.GARRERIAMain.DbMain.CreateConnection())
                        {
                            trans = null;
                            // In direct mode the connection is opened and a real transaction is
                            // started. In any other mode the online transaction is started on
                            // DbMain instead, and trans stays null.
                            if (GARRERIAMain.DbMain.WorkingMode == ConstDbWorking.DirectlyConnectToDb)
                            {
                                connect.Open();
                                trans = connect.BeginTransaction();
                            }
                            else
                            {
                                this.GARRERIAMain.DbMain.BeginTransactionOnline();
                            }


                            // The wait dialog caption shows the trimmed full name of the row being
                            // processed.
                            base.GARRERIAMain.WaitDialogSetCaption(string.Concat("Processing data...", vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_FULL_NAME].ToString().Trim()));

                            // Both a null reference and DBNull count as no accepted date. For
                            // example, an empty cell makes dcheck_place equal to date_defaul, and
                            // a filled cell is converted with Convert.ToDateTime, which throws on
                            // text that is not a date.
                            if (vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_ACCEPTED_DATE] == null || vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_ACCEPTED_DATE] == DBNull.Value)
                            {
                                dcheck_place = date_defaul;
                            }
                            else
                            {
                                dcheck_place = Convert.ToDateTime(vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_ACCEPTED_DATE]);
                            }


                            // Each value is read with ToString().Trim(), so DBNull becomes an
                            // empty string. An empty employee_id later selects the generated-id
                            // branch.
                            employee_id = vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID].ToString().Trim();
                            id_position = vdrList[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION].ToString().Trim();
                            enroll_number_text = vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_ENROLL_NUMBER].ToString().Trim();
                            id_contract_type = vdrList[GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.FLD_ID_CONTRACT_TYPE].ToString().Trim();
                            full_name = vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_FULL_NAME].ToString().Trim();
                            update_temp_id = vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_UPDATE_TEMP_ID].ToString().Trim();

                            // The organization table is used as the lookup for the row's
                            // department code. Its primary key must be the department code for the
                            // Find below to match.
                            DataRowCollection dji = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Organization.TABLE_NAME].Rows;

                            // The department value is trimmed before lookup. For example, " D01 "
                            // looks up "D01".
                            DataRow dr = dji.Find(new object[] { vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_ID_DEPARTMENT].ToString().Trim() });

                            // On a match, the department keeps the row's own code and the
                            // organization becomes that department's parent id.
                            if (dr != null)
                            {
                                id_department = vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_ID_DEPARTMENT].ToString().Trim();
                                id_organization = dr[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_PARENT].ToString().Trim();
                            }
                            else
                            {
                                // When the code is empty or unknown, both the department and the
                                // organization fall back to defaults supplied by the helper
                                // methods.
                                id_department = Hr_Default_Values.GetOrganization_Default(base.GARRERIAMain);
                                id_organization = GARRERIA.Base.Business.Dm_HR_Organization.GetIdOrganization_Boot(base.GARRERIAMain);
                            }

                            //---Tự động đánh mã nhân viên
                            if (employee_id == string.Empty || employee_id.ToLower() == "ma so nhan vien neu fai sinh tu dong")
                            {
                                // Every parameter is refreshed from this row's values before
                                // AutoCreateEmployeeId uses them, because the Hashtable still
                                // holds the previous row's values.
                                command_parameter[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT] = id_department;
                                command_parameter[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_ORGANIZATION] = id_organization;
                                command_parameter[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] = id_position;

                                command_parameter[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_ENROLL_NUMBER] = enroll_number_text;

                                command_parameter[GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.FLD_ID_CONTRACT_TYPE] = id_contract_type;

                                command_parameter[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_UPDATE_TEMP_ID] = update_temp_id;

                                command_parameter[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_FULL_NAME] = full_name;

                                // AutoCreateEmployeeId fills employee_id and may change
                                // vcheck_place and id_autoincr through ref. A non-empty returned
                                // message is treated as failure.
                                check_message = Hr_Employee_Infor.AutoCreateEmployeeId(this.GARRERIAMain, trans, command_parameter, dcheck_place, ref vcheck_place, ref employee_id, ref id_autoincr);
                                if (check_message.Trim() != string.Empty)
                                {
                                    // Each error appends to the accumulated text in the form
                                    // previous_id_(reason). For example, an empty list and the id
                                    // NV01 give "_NV01_(So the nay da ton tai)".
                                    list_employee_error = string.Format("{0}_{1}_({2})", list_employee_error, employee_id, "So the nay da ton tai");
                                    vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ERROR;
                                    // The row is flagged ERROR with a note, and continue skips it,
                                    // so nothing is added to the target objects for it.
                                    vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_NOTE] = string.Format(@"Dòng này tồn tại mã số nhân viên ({0})", employee_id);
                                    vdrList.EndEdit();
                                    continue;
                                }
                                else
                                {
                                    // The generated id is written back to the source row. The
                                    // later copy loops read EMPLOYEE_ID from the source row, so
                                    // without this write-back the new records would not receive
                                    // the generated id.
                                    vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID] = employee_id;
                                    vdrList.EndEdit();
                                }

                            }
                            else if (Hr_Employee_Infor.Check_Employee_ID(base.GARRERIAMain, employee_id))
                            {
                                // Check_Employee_ID is only called when an id was supplied. A true
                                // result is handled as a duplicate, and the row is rejected with
                                // the id as it stands in the source row.
                                list_employee_error = string.Format("{0}_{1}_({2})", list_employee_error, vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID].ToString(), "Da ton tai");
                                vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ERROR;
                                vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_NOTE] = string.Format(@"Mã số nhân viên ({0}) này đã tồn tại!", vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID].ToString());
                                vdrList.EndEdit();
                                continue;
                            }

                            base.GARRERIAMain.WaitDialogSetCaption(string.Concat("Processing data...", employee_id, "va", vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_FULL_NAME].ToString().Trim()));

                            // The identity number check only runs when the staged table has that
                            // column and the value is not empty. DBNull turns into an empty string
                            // through ToString, so it skips the check.
                            if (vdrList.Table.Columns.Contains(GARRERIA.Base.Business.Hr_Employee_Other.FLD_PERSONAL_ID))
                            {
                                if (vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_PERSONAL_ID] != null)
                                {
                                    if (vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_PERSONAL_ID].ToString() != string.Empty)
                                    {
                                        // On a true result, check_message comes back through the
                                        // out parameter and is placed in both the error text and
                                        // the note as the employee code tied to that identity
                                        // number.
                                        if (GARRERIA.HRMBusiness.HR.Hr_Employee_Other_Temp_New.CheckDuplycateIdentityNo(GARRERIAMain, employee_id, vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_PERSONAL_ID].ToString(), out check_message) == true)
                                        {
                                            // This entry uses a different shape from the others: a
                                            // space, the row's update temp id, the reason, the
                                            // quoted identity number and the code from
                                            // check_message.
                                            list_employee_error = string.Format("{0} {1}_({2})_'{3}' cho mã CNV:({4})", list_employee_error, vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_UPDATE_TEMP_ID].ToString(), "Duplicate identity_no ", vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_PERSONAL_ID].ToString(), check_message);
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ERROR;
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_NOTE] = string.Format(@"Số căn cước ({0}) này đã tồn tại và đang chờ xử lý hồ sơ cho mã CNV:({1})", vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_PERSONAL_ID].ToString(), check_message);
                                            vdrList.EndEdit();
                                            continue;
                                        }
                                    }
                                }
                            }

                            // Enroll number handling only applies when the staged table has that
                            // column.
                            if (vdrList.Table.Columns.Contains(GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER))
                            {
                                if (vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER] != null)
                                {
                                    // TryParse leaves enroll_number at 0 on failure. For example,
                                    // "abc" or an empty cell gives 0, "-3" gives -3 and "120"
                                    // gives 120. Only the last passes the positive test below, and
                                    // every other case falls through to automatic creation.
                                    bool enroll_Check = int.TryParse(vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER].ToString(), out enroll_number);
                                    if (enroll_number > 0)
                                    {
                                        // A positive number is checked against existing data for
                                        // this row's employee id. A true result rejects the row
                                        // with the same ERROR status and a note.
                                        if (Hr_Employee_Other.Check_Enroll_Number(base.GARRERIAMain, enroll_number, vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID].ToString()) == true)
                                        {
                                            list_employee_error = string.Format("{0}_{1}_({2}_{3});", list_employee_error, vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID].ToString(), "Lỗi CHẤM CÔNG", vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER].ToString());
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ERROR;
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_NOTE] = string.Format(@"Mã chấm công ({0}) này đã tồn tại!", vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER].ToString());
                                            vdrList.EndEdit();
                                            continue;

                                        }
                                    }
                                    else
                                    {
                                        // For zero or negative input, AutoCreateEnrollNumber
                                        // produces a number through its ref parameter. id_autoincr
                                        // is passed by value here, so this call cannot change it.
                                        check_message = GARRERIA.HRMBusiness.HR.Hr_Employee_Infor.AutoCreateEnrollNumber(base.GARRERIAMain, trans, employee_id, id_autoincr, ref enroll_number);
                                        if (check_message.Trim() != string.Empty)
                                        {
                                            // On failure the error text shows the original source
                                            // value, because the generated number has not been
                                            // written back yet.
                                            list_employee_error = string.Format("{0}_{1}_({2}_{3});", list_employee_error, vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID].ToString(), "Lỗi CHẤM CÔNG", vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER].ToString());
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ERROR;
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_NOTE] = string.Format(@"Mã chấm công ({0}) này đã tồn tại!", vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER].ToString());
                                            vdrList.EndEdit();
                                            continue;
                                        }
                                        else
                                        {
                                            // On success the generated number replaces the source
                                            // value. The other-info copy loop reads this column
                                            // again, so the new number reaches that record.
                                            vdrList[GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER] = enroll_number;
                                            vdrList.EndEdit();
                                        }
                                    }
                                }
                            }

                            // ddate starts at date_defaul. The authorized-date and signed-date
                            // cases below can move it later, and its final value stamps the master
                            // record's dates.
                            DateTime ddate = date_defaul;

                            //----Tóm tắt chung
                            try
                            {
                                // Only GARRERIAException is caught inside this block. Any other
                                // exception leaves the row unmarked and goes to the outer catch.
                                string attache_file_collection = string.Empty;


                                // The master row gets a default contract type first. A staged
                                // column with the same name can still overwrite it through the
                                // default branch of the copy loop.
                                DataRow drMain = hr_employee_main.AddNew();
                                drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.FLD_ID_CONTRACT_TYPE] = Hr_Default_Values.GetEmployee_Contract_Default(base.GARRERIAMain);
                                // Every copy loop has the same shape. It visits each column of the
                                // target table, copies only columns the staged table also has, and
                                // uses the switch for columns needing special rules. Columns
                                // missing from the staged table keep whatever AddNew set.
                                foreach (DataColumn column in drMain.Table.Columns)
                                {
                                    string colname = column.ColumnName;

                                    if (vdrList.Table.Columns.Contains(colname) == true)
                                    {
                                        #region Thông tin nhân viên
                                        // The column name is upper-cased before matching, so each
                                        // case label only matches when its constant's text equals
                                        // the upper-cased name.
                                        switch (colname.ToUpper())
                                        {
                                            // A system name is copied only when it is non-empty
                                            // and is not "SYSTEM" in any letter case. Otherwise
                                            // the master row keeps its own value.
                                            case GARRERIA.Base.Business.Hr_Employee_Infor.FLD_SYSTEM_NAME:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim() != string.Empty && vdrList[colname].ToString().Trim().ToUpper() != "SYSTEM")
                                                        {
                                                            drMain[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;
                                            // First a value equal to either gender id, after
                                            // trimming and upper-casing, is copied exactly as
                                            // stored, so surrounding spaces are kept.
                                            case GARRERIA.Base.Business.Hr_Employee_Other.FLD_GENDER:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().ToUpper() == GARRERIA.Base.Business.Hr_Gender.ID_MALE || vdrList[colname].ToString().Trim().ToUpper() == GARRERIA.Base.Business.Hr_Gender.ID_FEMALE)
                                                        {
                                                            drMain[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }

                                                // Then anything that matched neither id, including
                                                // null or DBNull, is set to the male id. The end
                                                // result is always one of the two ids or the source
                                                // value that matched one.
                                                if (vdrList[colname] == null || vdrList[colname] == DBNull.Value || vdrList[colname].ToString().Trim().ToUpper() != GARRERIA.Base.Business.Hr_Gender.ID_MALE)
                                                {
                                                    if (vdrList[colname] == null || vdrList[colname] == DBNull.Value || vdrList[colname].ToString().Trim().ToUpper() != GARRERIA.Base.Business.Hr_Gender.ID_FEMALE)
                                                    {
                                                        drMain[colname] = GARRERIA.Base.Business.Hr_Gender.ID_MALE;
                                                    }
                                                }
                                                break;

                                            // The department column is copied only when its
                                            // trimmed text is non-empty. The outer department
                                            // resolution does not write into this row.
                                            case GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_DEPARTMENT:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drMain[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;
                                            case GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drMain[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;
                                            // When the job title is present, it is copied and
                                            // looked up in the job title table to fill its level
                                            // and type. Missing or empty values fall back to a
                                            // title built from the position.
                                            case GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drMain[colname] = vdrList[colname];
                                                            DataRow dJobTitle = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Job_Title.TABLE_NAME].Rows.Find(drMain[colname].ToString());
                                                            // A break inside an if within a switch case leaves
                                                            // the switch, not the foreach. So when a title is
                                                            // not found, level and type stay unset and the loop
                                                            // moves on to the next column.
                                                            if (dJobTitle == null)
                                                                break;

                                                            drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_LEVEL] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_LEVEL];
                                                            drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_TYPE] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_TYPE];
                                                        }
                                                        else
                                                        {
                                                            // For an empty title, the fallback joins the
                                                            // position already in the master row with the
                                                            // default title id using "." through
                                                            // JoinByValueAndSperator. It depends on the position
                                                            // column having been visited earlier in the loop.
                                                            drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE] = drMain[Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(".", Dm_HR_Job_Title.ID_DEFAULT);
                                                            DataRow dJobTitle = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Job_Title.TABLE_NAME].Rows.Find(drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE].ToString());
                                                            if (dJobTitle == null)
                                                                break;

                                                            drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_LEVEL] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_LEVEL];
                                                            drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_TYPE] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_TYPE];

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The DBNull case uses the same fallback as the
                                                        // empty-text case.
                                                        drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE] = drMain[Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(".", Dm_HR_Job_Title.ID_DEFAULT);
                                                        DataRow dJobTitle = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Job_Title.TABLE_NAME].Rows.Find(drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE].ToString());
                                                        if (dJobTitle == null)
                                                            break;

                                                        drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_LEVEL] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_LEVEL];
                                                        drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_TYPE] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_TYPE];
                                                    }
                                                }
                                                else
                                                {
                                                    // A null value also takes the same fallback, so
                                                    // every path without a title tries the derived id.
                                                    drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE] = drMain[Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(".", Dm_HR_Job_Title.ID_DEFAULT);
                                                    DataRow dJobTitle = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Job_Title.TABLE_NAME].Rows.Find(drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE].ToString());
                                                    if (dJobTitle == null)
                                                        break;

                                                    drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_LEVEL] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_LEVEL];
                                                    drMain[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_TYPE] = dJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_TYPE];
                                                }
                                                break;
                                            // The job rank is copied when present. Otherwise it is
                                            // derived from the row's position and the default rank
                                            // id, joined with ".".
                                            case GARRERIA.Base.Business.Dm_HR_Job_Rank.FLD_ID_JOB_RANK:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drMain[colname] = vdrList[colname];
                                                        }
                                                        else
                                                        {
                                                            drMain[GARRERIA.Base.Business.Dm_HR_Job_Rank.FLD_ID_JOB_RANK] = drMain[Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(".", Dm_HR_Job_Rank.ID_DEFAULT);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        drMain[GARRERIA.Base.Business.Dm_HR_Job_Rank.FLD_ID_JOB_RANK] = drMain[Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(".", Dm_HR_Job_Rank.ID_DEFAULT);
                                                    }
                                                }
                                                else
                                                {
                                                    drMain[GARRERIA.Base.Business.Dm_HR_Job_Rank.FLD_ID_JOB_RANK] = drMain[Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(".", Dm_HR_Job_Rank.ID_DEFAULT);
                                                }
                                                break;

                                            // Other columns are copied only when non-empty and
                                            // when their name contains an underscore. For example,
                                            // FULL_NAME is copied and a column named NOTE is not.
                                            default:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            if (colname.Contains('_') == true)
                                                            {
                                                                drMain[column.ColumnName] = vdrList[column.ColumnName];
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                                #endregion
                                        }
                                    }
                                }
                                // EndEdit closes editing on the master row. The master object also
                                // gets its own EndEdit after SetValue near the save.
                                drMain.EndEdit();

                                // The attachment list is read from the finished master row so it
                                // can be copied onto the contract row.
                                attache_file_collection = drMain[Hr_Employee_Infor.FLD_ATTACHE_FILE_COLLECTION].ToString();

                                DataRow drOther = hr_employee_other.AddNew();
                                // The other-info row gets enroll_number first, which holds the
                                // parsed or generated value. The loop below may overwrite it from
                                // the source column.
                                drOther[Hr_Employee_Other.FLD_ENROLL_NUMBER] = enroll_number;
                                foreach (DataColumn column in drOther.Table.Columns)
                                {
                                    string colname = column.ColumnName;
                                    if (vdrList.Table.Columns.Contains(colname) == true)
                                    {
                                        switch (colname.ToUpper())
                                        {
                                            // The employee id is copied unless it is empty or
                                            // equals ID_TU_DONG_TAO after upper-casing.
                                            case GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim() != string.Empty)
                                                        {
                                                            if (vdrList[colname].ToString().Trim().ToUpper() != Hr_Employee_Infor.ID_TU_DONG_TAO)
                                                            {
                                                                drOther[colname] = vdrList[colname];
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            // Convert.ToInt32 on the source value keeps only
                                            // positive numbers. Text that cannot be converted
                                            // throws a FormatException, which is not caught per
                                            // row and ends the import through the outer catch.
                                            case GARRERIA.Base.Business.Hr_Employee_Other.FLD_ENROLL_NUMBER:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (Convert.ToInt32(vdrList[colname]) > 0)
                                                        {
                                                            drOther[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;

                                            // Same rule as the master default branch: non-empty
                                            // values from underscore-named columns are copied.
                                            default:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            if (colname.Contains('_') == true)
                                                            {
                                                                drOther[column.ColumnName] = vdrList[column.ColumnName];
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                drOther.EndEdit();

                                DataRow drPosition = hr_employee_position.AddNew();
                                // The authorized date is preset to ddate. The loop replaces it
                                // only with a source date later than the server time.
                                drPosition[Hr_Employee_Position.FLD_AUTHORIZED_DATE] = ddate;
                                foreach (DataColumn column in drPosition.Table.Columns)
                                {
                                    string colname = column.ColumnName;
                                    if (vdrList.Table.Columns.Contains(colname) == true)
                                    {
                                        switch (colname.ToUpper())
                                        {
                                            case GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim() != string.Empty)
                                                        {
                                                            drPosition[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;
                                            // Only a date after the current server time is copied.
                                            // For example, a date one day later is copied and also
                                            // becomes ddate, while one equal to or before server
                                            // time leaves both the preset date and ddate
                                            // unchanged.
                                            case GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_AUTHORIZED_DATE:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (Convert.ToDateTime(vdrList[colname]) > GARRERIAMain.DbMain.ServerTimeValues.DateTimeServer)
                                                        {
                                                            drPosition[colname] = vdrList[colname];
                                                            ddate = Convert.ToDateTime(vdrList[colname]);
                                                        }
                                                    }
                                                }
                                                break;
                                            // A department found in the organization table also
                                            // fills the organization from its parent and the
                                            // description. An unknown department is copied as is,
                                            // with none of these extra fields set.
                                            case GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drPosition[colname] = vdrList[colname];
                                                            DataRow drOrganization = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Organization.TABLE_NAME].Rows.Find(drPosition[colname].ToString());
                                                            if (drOrganization == null)
                                                                break;

                                                            drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_ORGANIZATION] = drOrganization[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_PARENT];
                                                            drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DESCRIPTION] = drOrganization[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_DESCRIPTION];
                                                            // If no position has been set yet, the
                                                            // organization's position and job rank are taken
                                                            // directly.
                                                            if (drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION].ToString().Length == 0)
                                                            {
                                                                drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] = drOrganization[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_POSITION];
                                                                drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_RANK] = drOrganization[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_JOB_RANK];
                                                            }
                                                            else
                                                            {
                                                                // Otherwise the existing position and job rank are
                                                                // combined with the organization's values through
                                                                // JoinByValueAndSperator using ",". The result
                                                                // depends on whether the position column was visited
                                                                // before the department column.
                                                                drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] = drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(",", drOrganization[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_POSITION].ToString());
                                                                drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_RANK] = drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_RANK].ToString().JoinByValueAndSperator(",", drOrganization[GARRERIA.Base.Business.Dm_HR_Organization.FLD_ID_JOB_RANK].ToString());
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            // A position found in the positions table is replaced
                                            // by that table's position id and also fills the job
                                            // rank. An unknown position is kept as copied.
                                            case GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drPosition[colname] = vdrList[colname];
                                                            DataRow drPos = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Positions.TABLE_NAME].Rows.Find(drPosition[colname].ToString());
                                                            if (drPos == null)
                                                                break;

                                                            drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] = drPos[GARRERIA.Base.Business.Dm_HR_Positions.FLD_ID_POSITION];
                                                            drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_RANK] = drPos[GARRERIA.Base.Business.Dm_HR_Positions.FLD_ID_JOB_RANK];
                                                        }
                                                    }
                                                }
                                                break;
                                            // A known job title fills its level and type from the
                                            // job title table. An unknown title is kept without
                                            // them.
                                            case GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            drPosition[colname] = vdrList[colname];
                                                            DataRow drJobTitle = base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Job_Title.TABLE_NAME].Rows.Find(drPosition[colname].ToString());
                                                            if (drJobTitle == null)
                                                                break;
                                                            drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_LEVEL] = drJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_LEVEL];
                                                            drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_JOB_TITLE_TYPE] = drJobTitle[GARRERIA.Base.Business.Dm_HR_Job_Title.FLD_ID_JOB_TITLE_TYPE];
                                                        }
                                                    }
                                                }
                                                break;
                                            // Here the source value is combined with what the
                                            // target column already holds using "," through
                                            // JoinByValueAndSperator, rather than overwriting it.
                                            default:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            if (colname.Contains('_') == true)
                                                            {
                                                                if (vdrList[colname] != DBNull.Value)
                                                                {
                                                                    drPosition[colname] = vdrList[colname].ToString().JoinByValueAndSperator(",", drPosition[colname].ToString());
                                                                }

                                                                //----Phòng ban bên nhau cùng lúc
                                                                if (base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Organization.TABLE_NAME].Rows.Find(vdrList[colname].ToString()) != null)
                                                                {
                                                                    // When the source value is itself a known department
                                                                    // code, it is also added to the row's department:
                                                                    // set if the department is empty, otherwise joined
                                                                    // with ",".
                                                                    if (drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT].ToString().Length == 0)
                                                                    {
                                                                        drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT] = vdrList[colname];
                                                                    }
                                                                    else
                                                                    {
                                                                        drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT] = drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_DEPARTMENT].ToString().JoinByValueAndSperator(",", vdrList[colname].ToString());
                                                                    }
                                                                }
                                                                //----Vị trí bên nhau cùng lúc
                                                                else if (base.DataSet.Tables[GARRERIA.Base.Business.Dm_HR_Positions.TABLE_NAME].Rows.Find(vdrList[colname].ToString()) != null)
                                                                {
                                                                    // When the value is not a department but is a known
                                                                    // position code, it is added to the position column
                                                                    // in the same way.
                                                                    if (drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION].ToString().Length == 0)
                                                                    {
                                                                        drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] = vdrList[colname];
                                                                    }
                                                                    else
                                                                    {
                                                                        drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION] = drPosition[GARRERIA.HRMBusiness.HR.Hr_Employee_Position.FLD_ID_POSITION].ToString().JoinByValueAndSperator(",", vdrList[colname].ToString());
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                drPosition.EndEdit();

                                // The contract row's signed date starts at ddate, which may
                                // already have been moved later by the position's authorized date.
                                // Its attachment list comes from the master row.
                                DataRow drContract = hr_employee_contract.AddNew();
                                drContract[Hr_Employee_Contract.FLD_SIGNED_DATE] = ddate;
                                drContract[Hr_Employee_Infor.FLD_ATTACHE_FILE_COLLECTION] = attache_file_collection;
                                foreach (DataColumn column in drContract.Table.Columns)
                                {
                                    string colname = column.ColumnName;
                                    if (vdrList.Table.Columns.Contains(colname) == true)
                                    {
                                        switch (colname.ToUpper())
                                        {
                                            case GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim() != string.Empty)
                                                        {
                                                            drContract[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;
                                            // A signed date is copied only when it is later than
                                            // server time, and it then becomes ddate. A later
                                            // contract date therefore wins over the position date
                                            // for the master stamps below.
                                            case GARRERIA.HRMBusiness.HR.Hr_Employee_Contract.FLD_SIGNED_DATE:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (Convert.ToDateTime(vdrList[colname]) > GARRERIAMain.DbMain.ServerTimeValues.DateTimeServer)
                                                        {
                                                            drContract[colname] = vdrList[colname];
                                                            ddate = Convert.ToDateTime(vdrList[colname]);
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            if (colname.Contains('_') == true)
                                                            {
                                                                drContract[column.ColumnName] = vdrList[column.ColumnName];
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                drContract.EndEdit();

                                // For one specific customer value, two contract fields are filled
                                // through SetValue with first argument 1: one from
                                // Functions.GetNumbers applied to the employee id, and one from
                                // the master's full name.
                                if (GARRERIAMain.Customer == GARRERIACustomer.CALDENIX_VIETNAM)
                                {
                                    hr_employee_contract.SetValue(1, Hr_Employee_Contract.FLD_DATETIME_PROCESS_TYPE, Functions.GetNumbers(employee_id));
                                    hr_employee_contract.SetValue(1, Hr_Employee_Contract.FLD_VARCHAR_BLOB, hr_employee_main.GetValue(1, Hr_Employee_Infor.FLD_FULL_NAME));
                                }

                                // EndEdit is called again because the SetValue calls above may
                                // have edited the row after its first EndEdit.
                                drContract.EndEdit();

                                // Address columns follow the same copy pattern, with special
                                // handling for the two address text fields.
                                DataRow drAddress = hr_employee_address.AddNew();
                                foreach (DataColumn column in drAddress.Table.Columns)
                                {
                                    string colname = column.ColumnName;
                                    if (vdrList.Table.Columns.Contains(colname) == true)
                                    {
                                        switch (colname.ToUpper())
                                        {
                                            case GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim() != string.Empty)
                                                        {
                                                            drAddress[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;
                                            case GARRERIA.Base.Business.Hr_Employee_Address.FLD_CONTACT_ADDRESS_ID:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        // Address text is used only when its trimmed length
                                                        // is over 5. For example, "Hanoi" with 5 characters
                                                        // is skipped and "12 Main St" is copied. The contact
                                                        // district column name and the trimmed text are then
                                                        // passed to ConvertAddressToId_NEW.
                                                        if (vdrList[colname].ToString().Trim().Length > 5)
                                                        {
                                                            drAddress[colname] = vdrList[colname];
                                                            Hr_Employee_Address_New.ConvertAddressToId_NEW(GARRERIAMain, drAddress, GARRERIA.Base.Business.Hr_Employee_Address.FLD_CONTACT_DISTRICT_ID, vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_CONTACT_ADDRESS_ID].ToString().Trim());
                                                        }
                                                    }
                                                }
                                                break;
                                            // The permanent address follows the same length rule,
                                            // but passes the district id column name to
                                            // ConvertAddressToId_NEW.
                                            case GARRERIA.Base.Business.Hr_Employee_Address.FLD_ID_ADDRESS:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 5)
                                                        {
                                                            drAddress[colname] = vdrList[colname];
                                                            Hr_Employee_Address_New.ConvertAddressToId_NEW(GARRERIAMain, drAddress, GARRERIA.Base.Business.Hr_Employee_Infor.FLD_ID_DISTRICT, vdrList[GARRERIA.Base.Business.Hr_Employee_Temp_New.FLD_ID_ADDRESS].ToString().Trim());
                                                        }
                                                    }
                                                }
                                                break;
                                            default:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim().Length > 0)
                                                        {
                                                            if (colname.Contains('_') == true)
                                                            {
                                                                drAddress[column.ColumnName] = vdrList[column.ColumnName];
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                        }
                                    }
                                }
                                drAddress.EndEdit();

                                //----Tóm tắt hình ảnh
                                DataRow drImages = hr_employee_images.AddNew();
                                // Only the employee id is copied onto the image row. The switch
                                // has no default branch, so every other shared column is ignored.
                                foreach (DataColumn column in drImages.Table.Columns)
                                {
                                    string colname = column.ColumnName;
                                    if (vdrList.Table.Columns.Contains(colname) == true)
                                    {
                                        #region Hình ảnh
                                        switch (colname.ToUpper())
                                        {
                                            case GARRERIA.Base.Business.Hr_Employee_Infor.FLD_EMPLOYEE_ID:
                                                if (vdrList[colname] != null)
                                                {
                                                    if (vdrList[colname] != DBNull.Value)
                                                    {
                                                        if (vdrList[colname].ToString().Trim() != string.Empty)
                                                        {
                                                            drImages[colname] = vdrList[colname];
                                                        }
                                                    }
                                                }
                                                break;

                                        }
                                        #endregion
                                    }
                                }

                                drImages.EndEdit();


                                // The final ddate stamps the update, last working and construction
                                // dates through SetValue with first argument 1. That value is
                                // date_defaul unless a later future position or contract date was
                                // found.
                                hr_employee_main.SetValue(1, Hr_Employee_Infor.FLD_UPDATE_DATE, ddate);
                                hr_employee_main.SetValue(1, Hr_Employee_Infor.FLD_LAST_WORKING_DATE, ddate);
                                hr_employee_main.SetValue(1, Hr_Employee_Infor.FLD_DATE_OF_CONSTRUCTION, ddate);
                                // The backup code receives the organization resolved earlier,
                                // either the department's parent or the default root organization.
                                hr_employee_main.SetValue(1, Hr_Employee_Infor.FLD_BACKUP_CODE, id_organization);
                                hr_employee_main.EndEdit();

                                // UpdateObjectList runs with this row's transaction, or with null
                                // when not in direct mode. Its bool result is not examined, so
                                // only an exception marks the row as failed.
                                bool blResult = this.UpdateObjectList(trans);

                                // The row is marked as added once the save call returns without a
                                // GARRERIAException.
                                vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ADD_NEW;
                                // The success note is fixed text written to the source row.
                                vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_NOTE] = "THÊM MỚI THÀNH CÔNG";
                                vdrList.EndEdit();

                                // result counts only rows that reached the save and were marked as
                                // added. Rows that failed validation or threw a GARRERIAException
                                // are not counted.
                                result += 1;
                                enroll_number += 1;
                            }
                            catch (GARRERIAException ex)
                            {
                                // A GARRERIAException marks the row ERROR with a note built from
                                // the exception's table name, the word Import and the exception
                                // id. The loop then moves on to the next row.
                                vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_HR_LIST_STATUS_IMPORT] = GARRERIA.HRMBusiness.HR.Hr_List_Status_Import.ERROR;
                                vdrList[GARRERIA.Base.Business.Hr_Employee_Infor.FLD_NOTE] = string.Format("{0}_{1}_{2}", ex.TableName, "Import", ex.ExceptionID);
                                vdrList.EndEdit();
                            }
                            finally
                            {
                                // Clearing runs after success, handled failure and unhandled
                                // exceptions alike, so rows from one source row never reach the
                                // next row's save.
                                foreach (ObjectBase objBase in list_object)
                                {
                                    objBase.Clear();
                                }
                            }
                        }


                    }

                }
                // The count returned excludes rows that were rejected by checks or failed with a
                // GARRERIAException.
                return result;
            }
            catch (Exception ex)
            {
                // Any other exception stops the whole import. Rows handled before it keep the
                // status and note already written to them.
                throw (ex);
            }
        }
    }
}
