using System;
using System.Collections.Generic;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using GARRERIA.Base.Security;
using GARRERIA.Base.Business;

namespace GARRERIA.IIBusiness.PR
{
    /// <summary>
    /// Cập nhật mã thời gian công
    /// </summary>
    public class Pr_Timekeeping_Type : ObjectBase
    {
        #region Khởi tạo
        /// <summary>
        /// Khởi tạo dữ liệu
        /// </summary>
        /// <param name="ftsmain">The ftsmain.</param>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain) : base(ftsmain, "Pr_Timekeeping_Type")
        {
            // Rows are loaded first and the field layout after it. The field layout is rebuilt on
            // every construction path, including the empty one.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khoi tạo dữ liệu rỗng
        /// </summary>
        /// <param name="ftsmain">Đối tượng giao diện.</param>
        /// <param name="isempty">True: Tạo dữ liệu rỗng.</param>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, "Pr_Timekeeping_Type")
        {
            // With isempty true no rows are read, so the object starts with only the field layout,
            // for new entry.
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Khơi tao dữ liệu bằng dataset có sẵn
        /// </summary>
        /// <param name="ftsmain">Giao diện hệ thống</param>
        /// <param name="ds">Dataset nạp vào</param>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, "Pr_Timekeeping_Type")
        {
            // The caller's DataSet is used as it is, so only the field layout is built here.
            LoadFields();
        }

        /// <summary>
        /// Khơi tao dữ liệu bằng dataset có sẵn
        /// </summary>
        /// <param name="ftsmain">Giao diện hệ thống</param>
        /// <param name="ds">Dataset nạp vào</param>
        /// <param name="tablename">Tên bảng xử lý</param>
        public Pr_Timekeeping_Type(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, "Pr_Timekeeping_Type")
        {
            LoadFields();
        }

        /// <summary>
        /// Xây dựng cấu trúc truyèn nhận dữ liệu Pr_Timekeeping_Type
        /// </summary>
        public override void LoadFields()
        {
            // The list is replaced, not appended to, so calling this again never duplicates
            // fields.
            this.FieldCollection = new List<FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "type_tmk", DbType.String, true)); //mã kiểu chấm công
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name_tmk", DbType.String, false)); // kiểu chấm công - tên tiếng việt
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "name_tmk_b", DbType.String, false)); //kiểu chấm công - Tên tiếng anh
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "des_tmk", DbType.String, false)); // diễn giải
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "css_tmk", DbType.String, false)); // màu sắc
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "key_tmk", DbType.String, false)); // Phím tương ứng
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "check_tmk", DbType.String, false)); // công nhân  có được chấm công không

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "object_rec_id", DbType.String, false)); // đối tượng chấm công

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "object_type_id", DbType.String, true)); // Loại chấm công
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "object_type_name", DbType.String, true)); // Loại chấm công
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "sa_base_value", DbType.String, true)); // type_sat_base

            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "is_calculate_day_times", DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "timekeeping_value", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "timekeeping_temp_type", DbType.Int16, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "user_id", DbType.String, false));
        }

        /// <summary>
        /// Sets the role.
        /// </summary>
        public override void SetRole()
        {
            // Only one of the two rights is set: the CRUD right under the new security check,
            // otherwise the older function right.
            if (this.GARRERIAMain.IsCheckSecurityNew)
            {
                this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_PR_TIMEKEEPING_TYPE;
            }
            else this.GARRERIAFunction = GARRERIAFunctionCollection.PR_TIMEKEEPING_TYPE;
        }
        #endregion

        #region XỬ LÝ NGHIỆP VỤ

        /// <summary>
        /// Chuẩn bị dữ liệu đối tượng
        /// </summary>
        public override void LoadOtherDm()
        {
            // Each lookup table is added only when the DataSet lacks it, so repeated calls and a
            // caller-supplied DataSet do not get duplicate tables.
            if (this.DataSet.Tables.IndexOf("Dm_User") < 0) GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dm_User", this.TableName);
            if (this.DataSet.Tables.IndexOf("Dm_HR_Organization") < 0) GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "Dm_HR_Organization", this.TableName);

            if (this.DataSet.Tables.IndexOf("v_vdsd_position") < 0) GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "v_vdsd_position", this.TableName);
            if (this.DataSet.Tables.IndexOf("v_hr_employee") < 0) GARRERIAMain.TableManager.LoadTableByFilter(this.DataSet, "v_hr_employee", this.TableName);


            // The object type lookup is keyed on object_type_id and carries object_type_id and
            // object_type_name.
            if (this.DataSet.Tables.IndexOf("PR_TIMEKEEPING_OBJECT_TYPE") < 0) GARRERIAMain.TableManager.LoadTableByCommand(this.DataSet, "PR_TIMEKEEPING_OBJECT_TYPE", "object_type_id", this.TableName, "object_type_id,object_type_name");

        }
        /// <summary>
        /// Nạp dữ liệu theo mã
        /// </summary>
        public override void LoadDataByID(object idvalue)
        {
            base.LoadDataByID(idvalue);
        }
        /// <summary>
        /// Hàm tạo ra câu lệnh trong store xóa dữ liệu
        /// </summary>
        /// <param name="id">Giá trị</param>
        public override void DeleteInData(object id)
        {
            base.DeleteInData(id);
        }
        /// <summary>
        /// Kiểm tra lỗi
        /// </summary>
        public override void CheckBusinessRules()
        {
            base.CheckBusinessRules();
            // rowIndex counts only rows that were not deleted, so the index passed to the exception is
            // the row's position among the rows still checked.
            int rowIndex = 0;
            foreach (DataRow row in this.DataTable.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // Không kiểm tra trường hợp bị xóa
                    continue;
                }
                // Mã kiểu chấm công
                if (row["type_tmk"].ToString().Trim().Length == 0)
                {
                    throw new GARRERIAException(null, "Yêu cầu không được để trống mã chấm công", this.TableName, "type_tmk", rowIndex);
                }
                // The codes 0 and 000 are reserved and rejected by exact match. Other zero forms
                // such as 00 are not matched.
                if (row["type_tmk"].ToString() == "000" || row["type_tmk"].ToString() == "0")
                {
                    // Đây là mã chấm công đặc biệt, không cho phép sử dụng
                    throw new GARRERIAException(null, "Không cho sử dụng đối tượng chấm công có mã 0 và 000", this.TableName, "type_tmk", rowIndex);
                }
                rowIndex++;
            }
        }


        /// <summary>
        /// Kiểm tra mã chấm công đã tồn tại hay chưa
        /// </summary>
        /// <param name="id">Mã đối tượng chấm công</param>
        public bool Check_TimeKeeping_Type_Existing(string id)
        {
            string commandText = "Select * From Pr_Timekeeping_Type Where type_tmk = @type_tmk";
            var command = GARRERIAMain.DbMain.GetSqlStringCommand(commandText);
            // A null id is sent as an empty string, so the query runs instead of binding a null
            // parameter.
            GARRERIAMain.DbMain.AddInParameter(command, "@type_tmk", DbType.String, id ?? string.Empty);
            var dt = GARRERIAMain.DbMain.LoadDataTable(command, "Pr_Timekeeping_Type");
            // Any matching row counts as existing. The status of the row is not considered.
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else return false;
        }

        #endregion

        #region XỬ LÝ BÊN NGOÀI - STATIC FUNCTION


        /// <summary>
        /// Kiểm tra nếu nhân viên này mã chấm công tạm thời thì lấy được mã tạm thời vào điều chỉnh chấm công danh thẻ kế toán
        /// </summary>
        /// <param name="frmMain">Thông tin người dùng</param>
        /// <param name="tmp_type">Mã chấm công đối tượng tạm thời</param> 
        /// <param name="dt">Tra ngược lại dt</param> 
        /// <returns></returns>
        public static bool Check_User_Temp(GARRERIAMain frmMain, out string tmp_type, ref DataTable dt)
        {
            // Only ACTIVE rows are read here, further limited by the shared where placeholder that
            // the data layer fills in.
            dt = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand("Select * from Pr_Timekeeping_Type_Temp where status like 'ACTIVE%' AND {garreria_where_condition}"), "Pr_Timekeeping_Type");
            // Kiểm tra và lấy mã chấm công tạm thời
            tmp_type = string.Empty;
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The first active row for the current user wins, and later rows for the
                        // same user are ignored.
                        if (row["user_id"].ToString() == frmMain.UserInfo.UserID)
                        {
                            tmp_type = row["type_tmk"].ToString();
                            return true;
                        }
                    }
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// Lấy đối tượng chấm công từ mã chấm công
        /// </summary>
        /// <param name="frmMain">Giao diện hệ thống</param>
        /// <param name="TimeKeeping_Type">Mã chấm công</param>
        public static string Get_Filter_From_TimeKeeping_Type(GARRERIAMain frmMain, string TimeKeeping_Type, out string type_sa_base, out string time_tmp)
        {
            // Every out value starts empty, so an unknown code returns empty text with empty outs.
            string filter_personal = string.Empty;
            type_sa_base = string.Empty;
            time_tmp = string.Empty;
            var dm_org = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand("Select * from Dm_HR_Organization where status like 'ACTIVE%' AND {garreria_where_condition}"), "Dm_HR_Organization");
            // The method queries the active codes itself and does not use any loaded instance
            // data, which is why it can be static.
            var dt = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand("Select * from Pr_Timekeeping_Type where status like 'ACTIVE%' AND {garreria_where_condition}"), "Pr_Timekeeping_Type");
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // The code is matched exactly, with no trim or case change, so "ab" does
                        // not match "AB".
                        if (row["type_tmk"].ToString() == TimeKeeping_Type)
                        {
                            // Gắn mã sa_base cho nó và biến lớn
                            type_sa_base = row["sa_base_value"].ToString();

                            // Both out values are filled before the object_rec_id shortcut, so
                            // callers get them on either return path.
                            time_tmp = row["timekeeping_value"].ToString();
                            
                            // Đổ filter ngược về để xử lý tiếp

                            // Nếu có đối tượng chấm công thì trả về trực tiếp
                            if (row["object_rec_id"].ToString().Trim().Length > 3)
                            {
                                return row["object_rec_id"].ToString().Trim();
                            }
                            // Kiểm tra chấm trực tiếp hoặc nguyên nhân phát sinh
                            string check = row["check_tmk"].ToString().Trim().ToUpper();
                            // check_tmk is compared case-insensitively against the two known
                            // flags. Any other value adds nothing here.
                            if (check == Pr_Check_TimeWork_Type.IS_CHECK_TIMEWORK.ToUpper())
                            {
                                filter_personal += ";1=1";
                            }
                            else if (check == Pr_Check_TimeWork_Type.IS_NOT_CHECK_TIMEWORK.ToUpper())
                            {
                                filter_personal += ";e.employee_rec_id = -1";
                            }
                            
                            // Lấy đơn vị, tổ, nhóm, dây chuyền, vị trí bỏ vào
                            // Bộ phận
                            string temp_com = row["department_id"].ToString();
                            // The department list is comma-separated. Each entry is trimmed and
                            // upper-cased before its child units are looked up.
                            string[] temp_arr = temp_com.Split(',');
                            string temp_str_1 = string.Empty;
                            // Lấy thêm bộ phận con vào luôn
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                // Entries with one character or less after trimming are skipped.
                                // This also drops the empty pieces from a trailing comma.
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    // Thêm con vào
                                    string _department_c = Dm_HR_Organization.GetChildOrganization_HR(dm_org, temp_arr[i].ToUpper().Trim());
                                    if (_department_c != string.Empty)
                                    {
                                        // Every child list is prefixed with the same one-character
                                        // separator. Substring(1) below removes only the leading
                                        // one, so the separator remains between the lists.
                                        temp_str_1 += ((char)175).ToString() + _department_c;
                                    }
                                }
                            }
                            // Any department with child units replaces whatever filter text was
                            // built so far.
                            if (temp_str_1.Length > 1)
                            {
                                filter_personal = "d.exp_rec_id in (" + temp_str_1.Substring(1) + ")";
                            }


                            // Lấy nhóm
                            string temp_depart = row["group_id"].ToString();
                            // Group ids become a quoted IN list. For example, "g1, g2,x" gives
                            // "','G1','G2"; "x" is dropped as too short, and Substring(3) yields
                            // G1','G2 inside the quotes.
                            temp_arr = temp_depart.Split(',');
                            string temp_str_2 = string.Empty;
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    temp_str_2 += "','" + temp_arr[i].ToUpper().Trim();
                                }
                            }
                            // The group condition is joined with OR when a filter already exists,
                            // or becomes the filter on its own.
                            if (temp_str_2.Length > 1)
                            {
                                // Kiểm tra nếu không có trong filter thì mới gan vào
                                if (filter_personal.Length > 1)
                                {
                                    filter_personal += " OR " + "e.grp_pay in ('" + temp_str_2.Substring(3) + "')";
                                }
                                else
                                {
                                    filter_personal = "e.grp_pay in ('" + temp_str_2.Substring(3) + "')";
                                }
                            }


                            // Lấy chức vụ
                            string temp_pos = row["pos_id"].ToString();
                            // Position ids are built the same way as the groups and compared with
                            // pos_name.
                            temp_arr = temp_pos.Split(',');
                            string temp_str_3 = string.Empty;
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    temp_str_3 += "','" + temp_arr[i].ToUpper().Trim();
                                }
                            }
                            if (temp_str_3.Length > 1)
                            {
                                // Kiểm tra nếu không có trong filter thì mới gan vào
                                if (filter_personal.Length > 1)
                                {
                                    filter_personal += " OR " + "pos_name in ('" + temp_str_3.Substring(3) + "')";
                                }
                                else
                                {
                                    filter_personal = "pos_name in ('" + temp_str_3.Substring(3) + "')";
                                }
                            }


                            // Cộng các nhóm lại
                            if (temp_str_1.Length > 1 || temp_str_2.Length > 1)
                            {
                                filter_personal += ")";
                            }

                            // Lấy nhân viên
                            string temp_emp = row["emp_id"].ToString();
                            // Employee ids go through the same quoting steps as groups. The result
                            // is always appended with OR.
                            temp_arr = temp_emp.Split(',');
                            string temp_str_6 = string.Empty;
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    temp_str_6 += "','" + temp_arr[i].ToUpper().Trim();
                                }
                            }
                            if (temp_str_6.Length > 1)
                            {
                                filter_personal += " OR " + "e.grp_pay in ('" + temp_str_6.Substring(3) + "')";
                            }

                            // The first matching row ends the search, so only one row's settings
                            // make up the filter.
                            return filter_personal;
                        }
                    }

                   

                    // There are rows, but none has this code.
                    return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Lấy đối tượng chấm công từ mã chấm công
        /// </summary>
        /// <param name="frmMain">Giao diện hệ thống</param>
        /// <param name="TimeKeeping_Type">Mã chấm công</param>
        public string Get_Filter_From_TimeKeeping_Type(GARRERIAMain frmMain, string TimeKeeping_Type)
        {
            // This instance version reads the rows already loaded in this.DataTable instead of
            // querying Pr_Timekeeping_Type. It has no out values and no object_rec_id shortcut.
            string filter_personal = string.Empty;
            // The organization table is still queried each call, to expand departments into their
            // child units.
            var dm_org = frmMain.DbMain.LoadDataTable(frmMain.DbMain.GetSqlStringCommand("Select * from Dm_HR_Organization where status like 'ACTIVE%' AND {garreria_where_condition}"), "Dm_HR_Organization");
            if (this.DataTable != null)
            {
                if (this.DataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in this.DataTable.Rows)
                    {
                        // The match is exact and case-sensitive, as in the static version.
                        if (row["type_tmk"].ToString() == TimeKeeping_Type)
                        {
                            // Kiểm tra chấm trực tiếp hoặc nguyên nhân phát sinh
                            string check = row["check_tmk"].ToString().Trim().ToUpper();
                            // check_tmk is compared case-insensitively. Unknown values add no
                            // prefix.
                            if (check == Pr_Check_TimeWork_Type.IS_CHECK_TIMEWORK.ToUpper())
                            {
                                filter_personal += ";1=1";
                            }
                            else if (check == Pr_Check_TimeWork_Type.IS_NOT_CHECK_TIMEWORK.ToUpper())
                            {
                                filter_personal += ";e.employee_rec_id = -1";
                            }


                            // Lấy đơn vị, tổ, nhóm, dây chuyền, vị trí bỏ vào
                            // Bộ phận
                            string temp_com = row["department_id"].ToString();
                            string[] temp_arr = temp_com.Split(',');
                            string temp_str_1 = string.Empty;
                            // Lấy luôn bộ phận con vào
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                // Department entries shorter than two characters after trimming
                                // are ignored.
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    // Thêm con vào
                                    string _department_c = Dm_HR_Organization.GetChildOrganization_HR(dm_org, temp_arr[i].ToUpper().Trim());
                                    if (_department_c != string.Empty)
                                    {
                                        // The child lists are joined with a one-character
                                        // separator, and the leading one is removed below.
                                        temp_str_1 += ((char)175).ToString() + _department_c;
                                    }
                                }
                            }
                            // A department condition replaces any prefix built from check_tmk.
                            if (temp_str_1.Length > 1)
                            {
                                filter_personal = "d.exp_rec_id in (" + temp_str_1.Substring(1) + ")";
                            }


                            // Lấy nhóm
                            string temp_depart = row["group_id"].ToString();
                            // For example, the groups "g1, g2" become the condition e.grp_pay in
                            // ('G1','G2').
                            temp_arr = temp_depart.Split(',');
                            string temp_str_2 = string.Empty;
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    temp_str_2 += "','" + temp_arr[i].ToUpper().Trim();
                                }
                            }
                            // The group condition is joined with OR to an existing filter, or used
                            // alone.
                            if (temp_str_2.Length > 1)
                            {
                                // Kiểm tra nếu không có trong filter thì mới gan vào
                                if (filter_personal.Length > 1)
                                {
                                    filter_personal += " OR " + "e.grp_pay in ('" + temp_str_2.Substring(3) + "')";
                                }
                                else
                                {
                                    filter_personal = "e.grp_pay in ('" + temp_str_2.Substring(3) + "')";
                                }
                            }


                            // Lấy chức vụ
                            string temp_pos = row["pos_id"].ToString();
                            // Positions follow the same rules as groups and are matched on
                            // pos_name.
                            temp_arr = temp_pos.Split(',');
                            string temp_str_3 = string.Empty;
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    temp_str_3 += "','" + temp_arr[i].ToUpper().Trim();
                                }
                            }
                            if (temp_str_3.Length > 1)
                            {
                                // Kiểm tra nếu không có trong filter thì mới gan vào
                                if (filter_personal.Length > 1)
                                {
                                    filter_personal += " OR " + "pos_name in ('" + temp_str_3.Substring(3) + "')";
                                }
                                else
                                {
                                    filter_personal = "pos_name in ('" + temp_str_3.Substring(3) + "')";
                                }
                            }


                            // Cộng các nhóm lại
                            if (temp_str_1.Length > 1 || temp_str_2.Length > 1)
                            {
                                filter_personal += ")";
                            }


                            // Lấy nhân viên
                            string temp_emp = row["emp_id"].ToString();
                            // Employee ids are quoted the same way and always appended with OR.
                            temp_arr = temp_emp.Split(',');
                            string temp_str_6 = string.Empty;
                            for (int i = 0; i < temp_arr.Length; i++)
                            {
                                if (temp_arr[i].Trim().Length > 1)
                                {
                                    temp_str_6 += "','" + temp_arr[i].ToUpper().Trim();
                                }
                            }
                            if (temp_str_6.Length > 1)
                            {
                                filter_personal += " OR " + "e.grp_pay in ('" + temp_str_6.Substring(3) + "')";
                            }

                            // Only the first row with a matching code is used.
                            return filter_personal;
                        }
                    }
                    // There are loaded rows, but none has this code.
                    return string.Empty;
                }
            }
            // Nothing is loaded, so the filter is empty.
            return string.Empty;
        }


        #endregion
    }

}
