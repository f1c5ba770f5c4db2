/*
 * Imports staged employee rows into five linked employee records, one input row at a time.
 * Import_CV_Temp walks the Added and Modified rows of the object's own table and gives each row
 * its own connection and transaction. For each row it fills in or generates the employee ID and
 * enroll number, and rejects rows that fail the employee ID, identity number or enroll number
 * checks. Each accepted row is copied column by column into new rows of the info, other, position,
 * status and contract objects. Those rows are linked to the info row and saved through
 * UpdateObjectList. Every input row gets a status and description written back to it, and the five
 * objects are cleared before the next row.
 */
using GARRERIA.Base.Business;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Utilities;
using GARRERIA.HRMBusiness.HR;
using GARRERIA.Tools;
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;

namespace GARRERIA.HRMBusiness.HR
{
    public partial class Hr_Employee_Temp_Import:ObjectBase
    {
        /// <summary>
        /// Returns how many input rows were saved. list_employee_error collects one line, ended by
        /// \r\n, for each row that fails an ID, identity or enroll number check. date_defaul is the
        /// fallback date for rows without an apply date. Failed rows stay in the table, marked
        /// ERROR with a description.
        /// </summary>
        public int Import_CV_Temp(ref string list_employee_error, DateTime date_defaul)
        {
            // Grows only when a row reaches the success marking after UpdateObjectList. Rows left
            // by continue or caught as GARRERIAException do not add to it.
            int so_dong_thanh_cong = 0;

            try
            {
                //Tao cÃ¡c Ä‘á»‘i tÆ°á»£ng sáº½ cáº­p nháº­t
                Hr_Employee_Info_Temp_New hr_Employee_Info = new Hr_Employee_Info_Temp_New(GARRERIAMain, false, false);
                Hr_Employee_Status_Temp_New hr_Employee_Status = new Hr_Employee_Status_Temp_New(GARRERIAMain, false, false);
                Hr_Employee_Position_Temp_New hr_Employee_Position = new Hr_Employee_Position_Temp_New(GARRERIAMain, false, false);
                Hr_Employee_Contract_Temp_New hr_Employee_Contract = new Hr_Employee_Contract_Temp_New(GARRERIAMain, false, false);
                Hr_Employee_Other_Temp_New hr_Employee_Other = new Hr_Employee_Other_Temp_New(GARRERIAMain, false, false);

                // The five objects are created once and reused for every input row.
                // garreria_object groups them so the finally block can call Clear on each after
                // every row, whatever the outcome.
                garreria_object = new GARRERIACollection<ObjectBase>();
                garreria_object.Add(hr_Employee_Info);
                garreria_object.Add(hr_Employee_Status);
                garreria_object.Add(hr_Employee_Position);
                garreria_object.Add(hr_Employee_Contract);
                garreria_object.Add(hr_Employee_Other);

                // Stays null in online mode, where the transaction is started through DbMain
                // instead. The generation calls and UpdateObjectList then receive null.
                DbTransaction tran = null;

                // The out list is emptied at the start, so the caller sees only the errors of this
                // call.
                list_employee_error = string.Empty;

                string employee_id_init = string.Empty;
                int enroll_number_init = 0;
                string enroll_number_new = string.Empty;
                // year_employee and default_grade_id are passed by ref to AutoCreateEmployeeId and
                // are not reset per row. A value set for one row is where later rows start, and
                // year_employee is also handed to AutoCreateEnrollNumber.
                decimal year_employee = 1;
                // Only the starting value; AutoCreateEmployeeId receives it by ref and can replace
                // it.
                string default_grade_id = "58";//Mac dinh la bac ky su nhat
                DateTime now = DateTime.Today;
                string default_organization_id = string.Empty;
                string default_organization_name = string.Empty;
                string default_organization_path = string.Empty;
                string defaul_list_values_company = string.Empty;
                string default_enroll_number = string.Empty;
                string default_identity_no = string.Empty;
                string default_join_date_current_group = string.Empty;
                // Carries the per-row values into AutoCreateEmployeeId. Every key is reassigned
                // from the current input row just before each generation call, so these first
                // contents are never what the call receives.
                Hashtable ht_default = new Hashtable
                {
                    //Thong tin phong ban, to nhom
                    { Hr_Employee_Infor.organization_id, default_organization_id },
                    { Hr_Employee_Infor.organization_name, default_organization_name },
                    { Hr_Employee_Infor.organization_path, default_organization_path },
                    { Hr_Employee_Infor.employee_organization_path, defaul_list_values_company },
                    { "ENROLL_NUMBER", default_enroll_number },
                    { "IDENTITY_NO", default_identity_no },
                    { "JOIN_DATE_CURRENT_GROUP", default_join_date_current_group }
                };
                // Only rows of the table named by TableName are imported. The department and
                // company tables of the same DataSet serve as lookups further down.
                foreach (DataRow dr in DataSet.Tables[TableName].Rows)
                {
                    // Rows inside a DataTable are Added, Modified, Unchanged or Deleted, so this
                    // keeps Added and Modified rows.
                    if (dr.RowState != DataRowState.Unchanged && dr.RowState != DataRowState.Deleted)
                    {
                        // A new connection is created for every input row and disposed when the
                        // row has been saved, marked or skipped.
                        using (DbConnection conn = GARRERIAMain.DbMain.CreateConnection())
                        {
                            // Reset for each row so a transaction from an earlier row is never
                            // handed on.
                            tran = null;

                            // In offline mode the connection is opened here and tran carries its
                            // transaction. Otherwise DbMain starts the transaction and tran stays
                            // null.
                            if (GARRERIAMain.DbMain.WorkingMode == DbMainMode.Offline)
                            {
                                conn.Open();
                                tran = conn.BeginTransaction();
                            }
                            else
                                GARRERIAMain.DbMain.BeginTransactionOnline();

                            //Khá»Ÿi táº¡o dá»¯ liá»‡u
                            employee_id_init = string.Empty;
                            // These per-row values are cleared so nothing from the previous input
                            // row carries over. default_enroll_number and
                            // default_join_date_current_group are not cleared here, but both are
                            // reassigned from the row a few lines below.
                            default_organization_id = string.Empty;
                            default_organization_name = string.Empty;
                            default_organization_path = string.Empty;
                            defaul_list_values_company = string.Empty;
                            enroll_number_init = 0;
                            enroll_number_new = string.Empty;
                            default_identity_no = string.Empty;

                            // Shows progress by work ID, since the employee ID may not exist yet.
                            // The caption is set again once the ID is known.
                            GARRERIAMain.WaitDialogSetCaption("Processing_employee_work_id: " + dr["EMPLOYEE_WORK_ID"].ToString().Trim());

                            // now is used only by AutoCreateEmployeeId. The apply date for the
                            // status and contract rows is worked out separately as applyDate. An
                            // empty or DBNull APPLY_DATE gives now = date_defaul.
                            if (dr["APPLY_DATE"] == null || dr["APPLY_DATE"] == DBNull.Value)
                            {
                                now = date_defaul;
                            }
                            else
                            {
                                now = Convert.ToDateTime(dr["APPLY_DATE"]);
                            }

                            // An empty value or the text Importing_new here means the row asks for
                            // a generated employee ID.
                            employee_id_init = dr["EMPLOYEE_ID"].ToString().Trim();
                            default_organization_path = dr[Hr_Employee_Infor.organization_path].ToString().Trim();
                            defaul_list_values_company = dr[Hr_Employee_Infor.employee_organization_path].ToString().Trim();
                            default_enroll_number = dr["ENROLL_NUMBER"].ToString().Trim();
                            default_identity_no = dr["IDENTITY_NO"].ToString().Trim();
                            default_join_date_current_group = dr["JOIN_DATE_CURRENT_GROUP"].ToString().Trim();

                            DataRowCollection drs = DataSet.Tables[Hr_Defines.DEPARTMENT_TABLE_NAME].Rows;
                            // Rows.Find matches on the primary key of the department table, so
                            // that table needs one. The trimmed STAFF_TYPE text of the input row
                            // is the key looked up.
                            DataRow foundRow = drs.Find(new object[] { dr["STAFF_TYPE"].ToString().Trim() });
                            if (foundRow != null)
                            {
                                default_organization_id = dr["STAFF_TYPE"].ToString().Trim();
                                // The staff type text itself becomes the id, while the name comes
                                // from the department name field of the matched row.
                                default_organization_name = foundRow[Hr_Defines.DEPARTMENT_NAME_FIELD].ToString().Trim();
                            }
                            else
                            {
                                // When STAFF_TYPE matches no department row, both organization
                                // name and id come from the defaults rather than from the row.
                                default_organization_name = Hr_Default_Values.GetOrganization_Default(GARRERIAMain);
                                default_organization_id = Dm_HR_Organization.GetIdOrganization_Boot(GARRERIAMain);
                            }

                            // Generation path: the row's organization, enroll, identity and
                            // join-date values go into ht_default, and AutoCreateEmployeeId writes
                            // the new ID into employee_id_init by ref. In the else branch the
                            // supplied ID is kept and only checked.
                            if (Functions.Equal(employee_id_init, string.Empty) || Functions.Equal(employee_id_init, "Importing_new"))
                            {

                                //Thong tin phong ban, to nhom
                                ht_default[Hr_Employee_Infor.organization_id] = default_organization_id;
                                ht_default[Hr_Employee_Infor.organization_name] = default_organization_name;
                                ht_default[Hr_Employee_Infor.organization_path] = default_organization_path;
                                ht_default[Hr_Employee_Infor.employee_organization_path] = defaul_list_values_company;
                                ht_default["ENROLL_NUMBER"] = default_enroll_number;
                                ht_default["IDENTITY_NO"] = default_identity_no;
                                ht_default["JOIN_DATE_CURRENT_GROUP"] = default_join_date_current_group;

                                // A non-empty return is treated as failure and an empty return as
                                // success. The new ID is read back from employee_id_init, and the
                                // grade and year values may also have been changed through their
                                // ref arguments.
                                enroll_number_new = Hr_Employee_Infor.AutoCreateEmployeeId(GARRERIAMain, tran, ht_default, now, ref default_grade_id, ref employee_id_init, ref year_employee);

                                // On failure the row is marked ERROR and continue moves to the
                                // next input row, so none of the five objects receives a row for
                                // it.
                                if (!Functions.Equal(enroll_number_new, string.Empty))
                                {
                                    // The list entry is whatever employee_id_init holds after the
                                    // failed call.
                                    list_employee_error = list_employee_error + employee_id_init + "\r\n";
                                    dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ERROR;
                                    dr[Hr_Defines.ERROR_DESCRIPTION] = "Messages_cannot_create_employees_ID :" + employee_id_init;
                                    dr.EndEdit();
                                    continue;
                                }
                                // Writing the generated ID back matters. The status and contract
                                // copy loops take EMPLOYEE_ID only from the input row, with no
                                // fallback, and the enroll number check and messages below read it
                                // too.
                                dr["EMPLOYEE_ID"] = employee_id_init;
                                dr.EndEdit();
                            }
                            else
                            {
                                // A supplied ID is rejected when CheckExistEmployeeId returns true
                                // for it. The row is marked ERROR and skipped.
                                if (Hr_Employee_Info_Temp_New.CheckExistEmployeeId(GARRERIAMain, employee_id_init))
                                {

                                    // The list and description show the raw input value, while the
                                    // check used the trimmed employee_id_init.
                                    list_employee_error = list_employee_error + dr["EMPLOYEE_ID"].ToString() + "\r\n";
                                    dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ERROR;
                                    dr[Hr_Defines.ERROR_DESCRIPTION] = "Messages_message_employee_id_exists :" + dr["EMPLOYEE_ID"].ToString();
                                    dr.EndEdit();
                                    continue;
                                }
                            }
                            // From here dr["EMPLOYEE_ID"] holds either the supplied or the
                            // generated ID.
                            GARRERIAMain.WaitDialogSetCaption("Processing_employee_work_id: " + dr["EMPLOYEE_ID"].ToString().Trim() + " - Identity_id: " + dr["EMPLOYEE_WORK_ID"].ToString().Trim());
                            // The identity check runs only when the input table has the column and
                            // the value is not empty. A true result from CheckDuplycateIdentityNo
                            // rejects the row, and its out value, held in enroll_number_new, goes
                            // into both the error list and the description.
                            if (dr.Table.Columns.Contains("IDENTITY_NO"))
                            {
                                if (dr["IDENTITY_NO"] != null)
                                {
                                    if (!Functions.Equal(dr["IDENTITY_NO"].ToString(), string.Empty))
                                    {
                                        if (Hr_Employee_Info_Temp_New.CheckDuplycateIdentityNo(GARRERIAMain, employee_id_init, dr["IDENTITY_NO"].ToString(), out enroll_number_new, true))
                                        {
                                            list_employee_error = list_employee_error + enroll_number_new + "Messages_MESSAGE_PROBLEM_DETAIL: " + dr["IDENTITY_NO"].ToString() + "\r\n";
                                            dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ERROR;
                                            dr[Hr_Defines.ERROR_DESCRIPTION] = "Số chứng minh thư : " + dr["IDENTITY_NO"].ToString() + " MExceptions_MESSAGE_PROBLEM_DETAIL :" + enroll_number_new;
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                }
                            }

                            // Runs only when the input table has EMPLOYEE_ENROLL_NUMBER. Without
                            // that column enroll_number_init stays 0 and no enroll number is
                            // generated.
                            if (dr.Table.Columns.Contains("EMPLOYEE_ENROLL_NUMBER"))
                            {
                                if (dr["EMPLOYEE_ENROLL_NUMBER"] != null)
                                {
                                    // TryParse leaves enroll_number_init at 0 when the text is not
                                    // an integer. So abc, an empty cell, 0 or -5 all take the
                                    // generation branch, while 25 is checked as 25.
                                    bool blTemp = int.TryParse(dr["EMPLOYEE_ENROLL_NUMBER"].ToString(), out enroll_number_init);
                                    if (enroll_number_init > 0)
                                    {
                                        // A positive enroll number is rejected when
                                        // Check_Enroll_Number returns true for it together with
                                        // this row's employee ID.
                                        if (Hr_Employee_Other_Temp_New.Check_Enroll_Number(GARRERIAMain, enroll_number_init, dr["EMPLOYEE_ID"].ToString()))
                                        {
                                            list_employee_error = list_employee_error + dr["EMPLOYEE_ID"].ToString() + "Enroll_number_exists" + dr["EMPLOYEE_ENROLL_NUMBER"].ToString() + "\r\n";
                                            dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ERROR;
                                            dr[Hr_Defines.ERROR_DESCRIPTION] = "Message_enroll_number_exists: " + dr["EMPLOYEE_ENROLL_NUMBER"].ToString();
                                            dr.EndEdit();
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // AutoCreateEnrollNumber writes the new number into
                                        // enroll_number_init by ref, using the employee ID and
                                        // year_employee. As with ID generation, a non-empty return
                                        // means failure.
                                        enroll_number_new = Hr_Employee_Infor.AutoCreateEnrollNumber(GARRERIAMain, tran, employee_id_init, year_employee, ref enroll_number_init);
                                        if (!Functions.Equal(enroll_number_new, string.Empty))
                                        {
                                            // Both enroll number failures add the same kind of
                                            // list entry, employee ID then the input enroll
                                            // number; only the description key differs.
                                            list_employee_error = list_employee_error + dr["EMPLOYEE_ID"].ToString() + "Enroll_number_exists" + dr["EMPLOYEE_ENROLL_NUMBER"].ToString() + "\r\n";
                                            dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ERROR;
                                            dr[Hr_Defines.ERROR_DESCRIPTION] = "Messages_DM_Can_khong_tao_duoc_ma_so_cho_an_diem_danh_ma_nhan_vien_la: " + dr["EMPLOYEE_ENROLL_NUMBER"].ToString();
                                            dr.EndEdit();
                                            continue;
                                        }
                                        // Storing the number back gives the input row a positive
                                        // value. The copy into the other row below then keeps it
                                        // instead of leaving the column unset.
                                        dr["EMPLOYEE_ENROLL_NUMBER"] = enroll_number_init;
                                        dr.EndEdit();
                                    }

                                }
                            }

                            // Starts from date_defaul and is replaced only when the info table has
                            // the apply date column and the input row holds a value for it. It
                            // then seeds the status effective and back dates and the contract from
                            // date.
                            DateTime applyDate = date_defaul;
                            //Update doi tuong employee
                            try
                            {
                                //Employee_Info
                                DataRow drEmp = hr_Employee_Info.AddNew();
                                // Set before the column loop, so a non-empty join date in the
                                // input row can overwrite this default when the loop copies that
                                // column.
                                drEmp["JOIN_DATE_CURRENT_GROUP"] = Hr_Default_Values.GetEmployee_Contract_Default(GARRERIAMain);

                                //Duyet tat ca cac cot trong doi tuong
                                foreach (DataColumn dtCol in drEmp.Table.Columns)
                                {
                                    string ColumnName = dtCol.ColumnName;
                                    //Kiem tra datarow dr trong data fake co cot do hay khong
                                    if (dr.Table.Columns.Contains(ColumnName))
                                    {
                                        // Each column of the new info row is filled from the input
                                        // column of the same name. The case labels are compared
                                        // with the upper-cased name, and columns absent from the
                                        // input keep their value from AddNew.
                                        switch (ColumnName.ToUpper())
                                        {
                                            // A null or DBNull apply date falls back to
                                            // date_defaul, so the column is always set when the
                                            // input has it.
                                            case Hr_Defines.APPLY_DATE_STR:
                                                {

                                                    if (dr[ColumnName] != null)
                                                    {
                                                        if (dr[ColumnName] != DBNull.Value)
                                                        {
                                                            drEmp[ColumnName] = dr[ColumnName];
                                                            applyDate = Convert.ToDateTime(dr[ColumnName]);
                                                        }
                                                        else drEmp[ColumnName] = date_defaul;
                                                    }
                                                    else
                                                        drEmp[ColumnName] = date_defaul;
                                                    break;
                                                }
                                            // The input ID is copied unless it is null, DBNull,
                                            // empty or IMPORTING_NEW after upper-casing. In those
                                            // cases employee_id_init is used instead.
                                            case Hr_Defines.EMPLOYEE_ID_STR:
                                                {
                                                    if (dr[ColumnName] != null)
                                                    {
                                                        if (dr[ColumnName] != DBNull.Value)
                                                        {
                                                            if (!Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty))
                                                            {
                                                                if (!Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                                {
                                                                    drEmp[ColumnName] = dr[ColumnName];
                                                                }
                                                                else
                                                                    drEmp[ColumnName] = employee_id_init;
                                                            }
                                                            else
                                                                drEmp[ColumnName] = employee_id_init;
                                                        }
                                                        else
                                                            drEmp[ColumnName] = employee_id_init;
                                                    }
                                                    else
                                                        drEmp[ColumnName] = employee_id_init;
                                                    break;
                                                }
                                            // Only STAFF, or text that reads DM_STAFF_ID after
                                            // ConvertStringVNtoEN, is stored as STAFF, and the
                                            // inner break leaves the switch at once.
                                            case Hr_Defines.EMPLOYEE_STATUS_ID_STR:
                                                {
                                                    if (dr[ColumnName] != null)
                                                    {
                                                        if (dr[ColumnName] != DBNull.Value)
                                                        {
                                                            if (Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "STAFF") || Functions.Equal(Functions.ConvertStringVNtoEN(dr[ColumnName].ToString()).Trim().ToUpper(), "DM_STAFF_ID"))
                                                            {
                                                                drEmp[ColumnName] = "STAFF";
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    // DM_STAFF_STATUS_DEFAULT, raw or converted, is
                                                    // stored as that text. Any other status is not
                                                    // copied, so the column keeps its value from AddNew.
                                                    if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && (Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "DM_STAFF_STATUS_DEFAULT") || Functions.Equal(Functions.ConvertStringVNtoEN(dr[ColumnName].ToString()).Trim().ToUpper(), "DM_STAFF_STATUS_DEFAULT")))
                                                        drEmp[ColumnName] = "DM_STAFF_STATUS_DEFAULT";
                                                    break;
                                                }
                                            case Hr_Defines.ORGANIZATION_PATH_STR:
                                                // A path must be longer than one character after
                                                // trimming: X is skipped, while X1 is copied and
                                                // also passed to Get_Line_Codes_By_Coupon_Code for
                                                // the info row's EMPLOYEE_ORGANIZATION_PATH column.
                                                if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && dr[ColumnName].ToString().Trim().Length > 1)
                                                {
                                                    drEmp[ColumnName] = dr[ColumnName];
                                                    Get_Line_Codes_By_Coupon_Code(drEmp, "EMPLOYEE_ORGANIZATION_PATH", dr[Hr_Defines.ORGANIZATION_PATH_STR].ToString().Trim());
                                                }
                                                break;
                                            case Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR:
                                                // Same two-character rule as the organization path,
                                                // with the attendance path column handed to
                                                // Get_Line_Codes_By_Coupon_Code.
                                                if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && dr[ColumnName].ToString().Trim().Length > 1)
                                                {
                                                    drEmp[ColumnName] = dr[ColumnName];
                                                    Get_Line_Codes_By_Coupon_Code(drEmp, Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR, dr[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR].ToString().Trim());
                                                }
                                                break;
                                            case Hr_Defines.COMPANY_CODE_STR:
                                                {
                                                    if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                        && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                    {
                                                        drEmp[ColumnName] = dr[ColumnName];
                                                        // Rows.Find on the company table needs a primary key
                                                        // there. On a match the company name and display
                                                        // name are copied, and the company path is merged
                                                        // into the organization path.
                                                        var objectComapny = DataSet.Tables[Hr_Defines.COMPANY_NAME_TABLE_NAME].Rows.Find(drEmp[ColumnName].ToString());
                                                        if (objectComapny != null)
                                                        {
                                                            drEmp[Hr_Defines.COMPANY_NAME_STR] = objectComapny[Hr_Defines.COMPANY_NAME_FIELD];
                                                            drEmp[Hr_Defines.COMPANY_NAME_DISPALY_STR] = objectComapny[Hr_Defines.COMPANY_NAME_DISPALY];
                                                            // Columns are visited in the info table's order, so
                                                            // whether a path is already set here depends on
                                                            // which columns came first. An empty path takes the
                                                            // company path and name path as they are. Otherwise
                                                            // the company part is appended: with S as the
                                                            // separator, existing path P and company path C give
                                                            // P + S + C.
                                                            if (drEmp[Hr_Defines.ORGANIZATION_PATH_STR].ToString().Length == 0)
                                                            {
                                                                drEmp[Hr_Defines.ORGANIZATION_PATH_STR] = objectComapny[Hr_Defines.COMPANY_PATH_FIELD];
                                                                drEmp[Hr_Defines.ORGANIZATION_NAME_PATH_STR] = objectComapny[Hr_Defines.COMPANY_NAME_PATH_FIELD];
                                                            }
                                                            else
                                                            {
                                                                drEmp[Hr_Defines.ORGANIZATION_PATH_STR] = drEmp[Hr_Defines.ORGANIZATION_PATH_STR]?.ToString() + Hr_Defines.PATH_SEPARATOR + objectComapny[Hr_Defines.COMPANY_PATH_FIELD].ToString();
                                                                drEmp[Hr_Defines.ORGANIZATION_NAME_PATH_STR] = drEmp[Hr_Defines.ORGANIZATION_NAME_PATH_STR]?.ToString() + Hr_Defines.PATH_SEPARATOR + objectComapny[Hr_Defines.COMPANY_NAME_PATH_FIELD].ToString();
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                            case Hr_Defines.STAFF_TYPE_STR:
                                                {
                                                    if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                        && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                    {
                                                        drEmp[ColumnName] = dr[ColumnName];
                                                        // The staff type is looked up in the same company
                                                        // table as the company code. It fills the department
                                                        // display columns, named with and without the _1
                                                        // suffix, and merges into the attendance path pair
                                                        // the way the company code merges into the
                                                        // organization path.
                                                        var objectStaffType = DataSet.Tables[Hr_Defines.COMPANY_NAME_TABLE_NAME].Rows.Find(drEmp[ColumnName].ToString());
                                                        if (objectStaffType != null)
                                                        {
                                                            drEmp[Hr_Defines.DEPARTMENT_NAME_DISPALY_STR] = objectStaffType[Hr_Defines.COMPANY_NAME_FIELD];
                                                            drEmp[Hr_Defines.DEPARTMENT_NAME_DISPALY_STR + "_1"] = objectStaffType[Hr_Defines.COMPANY_NAME_DISPALY];
                                                            if (drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR].ToString().Length == 0)
                                                            {
                                                                drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR] = objectStaffType[Hr_Defines.COMPANY_PATH_FIELD];
                                                                drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_NAME_PATH_STR] = objectStaffType[Hr_Defines.COMPANY_NAME_PATH_FIELD];
                                                            }
                                                            else
                                                            {
                                                                drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR] = drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR]?.ToString() + Hr_Defines.PATH_SEPARATOR + objectStaffType[Hr_Defines.COMPANY_PATH_FIELD].ToString();
                                                                drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_NAME_PATH_STR] = drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_NAME_PATH_STR]?.ToString() + Hr_Defines.PATH_SEPARATOR + objectStaffType[Hr_Defines.COMPANY_NAME_PATH_FIELD].ToString();
                                                            }
                                                        }
                                                    }
                                                    break;
                                                }
                                            case Hr_Defines.ATTENDANCE_BRANCH_CODE_STR:
                                                {
                                                    if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                        && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                    {
                                                        drEmp[ColumnName] = dr[ColumnName];
                                                        // Unlike the company case, the branch code goes in
                                                        // front: an empty attendance path becomes B, and an
                                                        // existing path A becomes B + S + A, with S the
                                                        // separator.
                                                        if (drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR].ToString().Length == 0)
                                                            drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR] = drEmp[ColumnName];
                                                        else
                                                            drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR] = drEmp[ColumnName]?.ToString() + Hr_Defines.PATH_SEPARATOR + drEmp[Hr_Defines.ATTENDANCE_ORGANIZATION_PATH_STR].ToString();
                                                    }
                                                    break;
                                                }
                                            case Hr_Defines.BRANCH_CODE_STR:
                                                {
                                                    if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                        && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                    {
                                                        drEmp[ColumnName] = dr[ColumnName];
                                                        // Same front-insertion rule as the attendance branch
                                                        // code, applied to the organization path.
                                                        if (drEmp[Hr_Defines.ORGANIZATION_PATH_STR].ToString().Length == 0)
                                                            drEmp[Hr_Defines.ORGANIZATION_PATH_STR] = drEmp[ColumnName];
                                                        else
                                                            drEmp[Hr_Defines.ORGANIZATION_PATH_STR] = drEmp[ColumnName]?.ToString() + Hr_Defines.PATH_SEPARATOR + drEmp[Hr_Defines.ORGANIZATION_PATH_STR].ToString();
                                                    }
                                                    break;
                                                }
                                            default:
                                                {
                                                    // Every other shared column is copied only when it
                                                    // holds a non-empty value other than IMPORTING_NEW,
                                                    // and the row id column is excluded.
                                                    if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                        && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW")
                                                        && !Functions.Equal(ColumnName, Hr_Defines.ROW_ID_STR))
                                                    {
                                                        drEmp[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                                    }
                                                    break;
                                                }
                                        }
                                    }
                                }
                                // Commits the pending edits of the new info row before the other
                                // objects are filled.
                                drEmp.EndEdit();

                                //Other
                                DataRow drOther = hr_Employee_Other.AddNew();
                                // The other row gets the employee ID with the same fallback as the
                                // info row, and the enroll number resolved above.
                                foreach (DataColumn dtCol in drOther.Table.Columns)
                                {
                                    string ColumnName = dtCol.ColumnName;
                                    // Assigned on every pass, so the column holds
                                    // enroll_number_init unless the input supplies a positive
                                    // number, which then replaces it.
                                    drOther["EMPLOYEE_ENROLL_NUMBER"] = enroll_number_init;
                                    if (dr.Table.Columns.Contains(ColumnName))
                                    {
                                        if (Functions.Equal(ColumnName.ToUpper(), Hr_Defines.EMPLOYEE_ID_STR))
                                        {
                                            if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                drOther[ColumnName] = dr[ColumnName];
                                            else
                                                drOther[ColumnName] = employee_id_init;
                                        }
                                        else if (Functions.Equal(ColumnName.ToUpper(), "EMPLOYEE_ENROLL_NUMBER"))
                                        {
                                            // Convert.ToInt32 throws on text that is not a number.
                                            // That exception is not a GARRERIAException, so it is
                                            // not caught by the row-level catch.
                                            if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && Convert.ToInt32(dr[ColumnName]) > 0)
                                                drOther[ColumnName] = dr[ColumnName];
                                        }
                                        else if (Functions.Equal(ColumnName.ToUpper(), Hr_Defines.ATTENDANCE_CODE_STR))
                                        {
                                            // The attendance code is copied only when non-empty
                                            // and not IMPORTING_NEW; otherwise the column keeps
                                            // its value from AddNew.
                                            if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                drOther[ColumnName] = dr[ColumnName];
                                        }
                                        else if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                            && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW")
                                            && !Functions.Equal(ColumnName, Hr_Defines.ROW_ID_STR))
                                        {
                                            drOther[ColumnName] = dr[ColumnName];
                                        }
                                    }
                                }
                                drOther.EndEdit();

                                //Positon
                                DataRow drPos = hr_Employee_Position.AddNew();

                                // Position row: the ID with fallback, the from date when present,
                                // the position code, other columns under the usual non-empty
                                // filter, and the organization from the STAFF_TYPE lookup rather
                                // than from the input.
                                foreach (DataColumn dtCol in drPos.Table.Columns)
                                {
                                    string ColumnName = dtCol.ColumnName;
                                    if (dr.Table.Columns.Contains(ColumnName))
                                    {
                                        if (Functions.Equal(ColumnName.ToUpper(), Hr_Defines.EMPLOYEE_ID_STR))
                                        {
                                            if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                                && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                                drPos[ColumnName] = dr[ColumnName];
                                            else
                                                drPos[ColumnName] = employee_id_init;
                                        }
                                        else if (Functions.Equal(ColumnName.ToUpper(), Hr_Defines.FROM_DATE_STR))
                                        {
                                            if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value)
                                                drPos[ColumnName] = dr[ColumnName];
                                        }
                                        else if (Functions.Equal(ColumnName.ToUpper(), Hr_Defines.ORGANIZATION_NAME_STR))
                                        {
                                            // When the input has an organization name column, both
                                            // name and id are set from the STAFF_TYPE lookup,
                                            // whatever the input holds. If the input lacks that
                                            // column, neither is set here.
                                            drPos[ColumnName] = default_organization_name;
                                            drPos[Hr_Defines.ORGANIZATION_ID_STR] = default_organization_id;
                                        }
                                        else if (Functions.Equal(ColumnName.ToUpper(), Hr_Defines.POSITION_CODE_STR))
                                        {
                                            // A one-character position code is accepted, unlike
                                            // the paths above, which need two characters.
                                            if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && dr[ColumnName].ToString().Trim().Length >= 1)
                                                drPos[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                        }
                                        else if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty)
                                            && !Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW")
                                            && !Functions.Equal(dtCol.ColumnName, Hr_Defines.ROW_ID_STR))
                                        {
                                            drPos[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                        }
                                    }
                                }
                                // The position from date set here is read back into the info row
                                // after all objects are filled.
                                drPos.EndEdit();

                                //Status
                                DataRow drSta = hr_Employee_Status.AddNew();

                                // Both dates start from applyDate. The loop below overwrites them
                                // when the input row has non-empty columns of the same names.
                                drSta[Hr_Defines.EFFECTIVE_DATE_STA_STR] = applyDate;
                                drSta[Hr_Defines.BACK_DATE_STA_STR] = applyDate;
                                //Duyet cac dataset trong doi tuong
                                foreach (DataColumn dtCol in drSta.Table.Columns)
                                {
                                    string ColumnName = dtCol.ColumnName;
                                    //Duyet trong nguoi import tu exel
                                    if (dr.Table.Columns.Contains(ColumnName))
                                    {
                                        // Status and contract copy a column only when it is
                                        // non-empty and not IMPORTING_NEW, with no fallback to
                                        // employee_id_init. They get the employee ID only because
                                        // the generated ID was written back into the input row
                                        // earlier.
                                        if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty))
                                        {
                                            if (!Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                            {
                                                if (Functions.Equal(ColumnName, Hr_Defines.EMPLOYEE_ID_STR))
                                                    drSta[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                                else if (!Functions.Equal(dtCol.ColumnName, Hr_Defines.ROW_ID_STR))
                                                {
                                                    drSta[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                                }
                                            }
                                        }
                                    }
                                }
                                // The effective date and work status of this row are read back
                                // into the info row below.
                                drSta.EndEdit();

                                //Contract
                                DataRow drCon = hr_Employee_Contract.AddNew();
                                // The from date starts at applyDate and is replaced by a non-empty
                                // input value in the loop.
                                drCon[Hr_Defines.FROM_DATE_STR] = applyDate;
                                foreach (DataColumn dtCol in drCon.Table.Columns)
                                {
                                    string ColumnName = dtCol.ColumnName;
                                    if (dr.Table.Columns.Contains(ColumnName))
                                    {
                                        if (dr[ColumnName] != null && dr[ColumnName] != DBNull.Value && !Functions.Equal(dr[ColumnName].ToString().Trim(), string.Empty))
                                        {
                                            if (!Functions.Equal(dr[ColumnName].ToString().Trim().ToUpper(), "IMPORTING_NEW"))
                                            {
                                                if (Functions.Equal(ColumnName, Hr_Defines.EMPLOYEE_ID_STR))
                                                    drCon[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                                else if (!Functions.Equal(dtCol.ColumnName, Hr_Defines.ROW_ID_STR))
                                                {
                                                    drCon[dtCol.ColumnName] = dr[dtCol.ColumnName];
                                                }

                                            }
                                        }
                                    }
                                }
                                // The period is calculated only when the input lacks a TO_DATE
                                // column or has no value in it. Otherwise the copy loop has
                                // already set it.
                                if (!dr.Table.Columns.Contains(Hr_Defines.TO_DATE_STR) || dr[Hr_Defines.TO_DATE_STR] == null || dr[Hr_Defines.TO_DATE_STR] == DBNull.Value)
                                    hr_Employee_Contract.Calculate_ContractPeriod(drCon);
                                // Runs after the copy loop and the period calculation, so the
                                // contract date equals the final from date, from applyDate or from
                                // the input.
                                drCon[Hr_Defines.CONTRACT_DATE_STR] = drCon[Hr_Defines.FROM_DATE_STR];
                                drCon.EndEdit();

                                // The info row is completed from the rows just added: effective
                                // date and organization name from the position, last probation
                                // date and work status from the status, signed date and join date
                                // from the contract. Each Rows[0] is meant to be this input row's
                                // new row, with Clear running between input rows. The position
                                // from date must be present, since Convert.ToDateTime on DBNull
                                // throws and that exception is not caught per row.
                                hr_Employee_Info.SetValue(Hr_Defines.EFFECTIVE_DATE_EMP_STR, Convert.ToDateTime(hr_Employee_Position.DataTable.Rows[0][Hr_Defines.FROM_DATE_STR]));
                                hr_Employee_Info.SetValue(Hr_Defines.ORGANIZATION_NAME_EMP_STR, hr_Employee_Position.DataTable.Rows[0][Hr_Defines.ORGANIZATION_NAME_STR].ToString());
                                hr_Employee_Info.SetValue(Hr_Employee_Infor.date_of_last_probation_field, Convert.ToDateTime(hr_Employee_Status.DataTable.Rows[0][Hr_Defines.EFFECTIVE_DATE_STA_STR]));
                                hr_Employee_Info.SetValue(Hr_Defines.WORK_STATUS_ID_STR, hr_Employee_Status.DataTable.Rows[0][Hr_Defines.WORK_STATUS_ID_STR].ToString());
                                hr_Employee_Info.SetValue(Hr_Defines.SIGNED_DATE_EMP_STR, Convert.ToDateTime(hr_Employee_Contract.DataTable.Rows[0][Hr_Defines.FROM_DATE_STR]));
                                hr_Employee_Info.SetValue("JOIN_DATE_CURRENT_GROUP", hr_Employee_Contract.DataTable.Rows[0]["JOIN_DATE_CURRENT_GROUP"].ToString());
                                //other
                                hr_Employee_Other.SetValue(Hr_Defines.EMPLOYEE_ROW_ID_STR, hr_Employee_Info.DataTable.Rows[0][Hr_Defines.ROW_ID_STR]);
                                hr_Employee_Contract.SetValue(Hr_Defines.EMPLOYEE_ROW_ID_STR, hr_Employee_Info.DataTable.Rows[0][Hr_Defines.ROW_ID_STR]);
                                hr_Employee_Position.SetValue(Hr_Defines.EMPLOYEE_ROW_ID_STR, hr_Employee_Info.DataTable.Rows[0][Hr_Defines.ROW_ID_STR]);
                                hr_Employee_Status.SetValue(Hr_Defines.EMPLOYEE_ROW_ID_STR, hr_Employee_Info.DataTable.Rows[0][Hr_Defines.ROW_ID_STR]);


                                // The result is not checked. The row is marked a success whenever
                                // UpdateObjectList returns without throwing a GARRERIAException.
                                bool resultUpdate = UpdateObjectList(tran);
                                // Reached only when UpdateObjectList returns. The row is marked
                                // ADD_NEW with the success message key and counted.
                                dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ADD_NEW;
                                dr[Hr_Defines.ERROR_DESCRIPTION] = "Messages_message_success";
                                dr.EndEdit();
                                so_dong_thanh_cong = so_dong_thanh_cong + 1;
                                enroll_number_init = enroll_number_init + 1;
                            }
                            catch (GARRERIAException ex)
                            {
                                // Only GARRERIAException is turned into a row error. Any other
                                // exception ends the whole import.
                                dr[Hr_Defines.STATUS] = Hr_List_Status_Import.ERROR;
                                // The description joins the exception's table name and exception
                                // id. The loop then goes on with the next input row after the
                                // finally block.
                                dr[Hr_Defines.ERROR_DESCRIPTION] = ex.TableName + "Messages_MESSAGE_PROBLEM_DETAIL: " + ex.ExceptionID;
                                dr.EndEdit();
                            }
                            finally
                            {
                                // Runs after both success and a caught failure, so AddNew for the
                                // next input row works on objects cleared of this row's data.
                                foreach (ObjectBase obj in garreria_object)
                                    obj.Clear();
                            }
                            // Ends edits on rows that reached the save step; rows left by continue
                            // were already ended where they were marked.
                            dr.EndEdit();
                        }
                    }
                }
            }
            catch (GARRERIAException ex)
            {
                // A GARRERIAException raised outside the per-row try, such as from a generation or
                // check call, ends the import here. Rows handled before it keep their status, and
                // no count is returned.
                throw ex;
            }

            // The count covers only rows saved in this call. Failures are described in
            // list_employee_error and on the rows themselves.
            return so_dong_thanh_cong;
        }


    }
}
