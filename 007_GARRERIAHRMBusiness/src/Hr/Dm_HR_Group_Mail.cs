/*
 * Loads the rows of the dm_hr_group_mail table into the inherited DataSet, describes that table's
 * fields and permission for the ObjectBase base class, and offers two lookup helpers. Each
 * constructor passes the object name to the base class and then calls LoadFields. Two of them run
 * LoadData first to query the table into DataSet under TableName; the bool overload can skip that
 * query, and the DataSet overloads use data the caller already holds. GetEducation_Name reads a
 * single name from view_education by id, and GetListMail turns a comma-separated id list into one
 * string of email entries.
 */
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using System;
using System.Collections.Generic;
using System.Data;

namespace GARRERIA.HRMBusiness.HR
{
    public class Dm_Hr_Group_Mail : ObjectBase
    {
        #region Các biến thành phần
        /// <summary>
        /// Selection flag exposed through Is_select; nothing in this class reads it.
        /// </summary>
        private bool _is_select = false;

        #endregion
        public Dm_Hr_Group_Mail(GARRERIAMain ftsmain)
            : base(ftsmain, "dm_hr_Dm_Hr_Group_Mail")
        {
            LoadData();
            LoadFields();
        }


        /// <summary>
        /// When isempty is true the table is not queried, but LoadFields still runs, so
        /// FieldCollection is set either way.
        /// </summary>
        public Dm_Hr_Group_Mail(GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "dm_hr_Dm_Hr_Group_Mail")
        {
            if (!isempty)
            {
                LoadData();
            }
            LoadFields();
        }

        /// <summary>
        /// Wraps a DataSet supplied by the caller; no query runs here.
        /// </summary>
        public Dm_Hr_Group_Mail(GARRERIAMain ftsmain, DataSet ds)
            : base(ftsmain, ds, "dm_hr_Dm_Hr_Group_Mail")
        {
            LoadFields();
        }
        public Dm_Hr_Group_Mail(GARRERIAMain ftsmain, DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "dm_hr_Dm_Hr_Group_Mail")
        {
            LoadFields();
        }

        #region Các thuộc tính thành phần
        public bool Is_select
        {
            get { return _is_select; }
            set { _is_select = value; }
        }
        #endregion

        #region Thực hiện phương thức nạp
        /// <summary>
        /// Fetches the id, name and mail columns of every row in dm_hr_group_mail.
        /// </summary>
        public override void LoadData()
        {
            string strcmd = String.Empty;
            var cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
            strcmd = @"select group_mail_id,group_mail_name,group_mail from   dm_hr_group_mail ";

            cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(strcmd);
            // Rows already held are cleared before filling, so the table holds only this query's
            // result; on the first load DataTable is null and the clear is skipped.
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Reattaches DataTable to the filled table so later reads see the same object the
            // DataSet holds.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }
        #endregion
        #region Thực hiện phương thức nạp thông tin cho trường động

        /// <summary>
        /// Registers seven string fields by name for TableName, including columns that LoadData
        /// does not select.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new List<FieldInfo>()
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "student_id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_mail_id", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_mail_name", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "group_mail", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "values_value", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "subject_mail", DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "quatity_mail", DbType.String, true),
            };
            // student_id is registered above and then named here as excluded.
            this.ExcludedFieldList = "student_id";
        }
        #endregion
        #region Thực hiện phương thức thiết lập quyền
        public override void SetRole()
        {
            this.mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_MAIL;
        }
        #endregion
        #region Các phương thức khác 
        /// <summary>
        /// Returns education_name from the first matching row, or an empty string when the id is
        /// empty or no row matches. The id goes in as a command parameter. education_id must not be
        /// null, because its Length is read.
        /// </summary>
        public static string GetEducation_Name(GARRERIAMain garreriaMain, string education_id)
        {
            if (education_id.Length>0)
            {
                var strsql = string.Format("select education_name from view_education where education_id=@education_id", garreriaMain.BuildParameterName("education_id"));
                var cmdsql = garreriaMain.DbMain.GetSqlStringCommand(strsql);
                garreriaMain.DbMain.AddInParameter(cmdsql, "education_id", DbType.String, education_id);
                var dt = garreriaMain.DbMain.LoadDataTable(cmdsql, "education_name");
                if(dt.Rows.Count>0)
                    return dt.Rows[0]["education_name"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Builds one string from the emails of the given employees, skipping those with status
        /// HR057 or a blank email. For rows (a@x, C1) then (b@y, C2) the result is "a@xEmail C1;
        /// Email b@yEmail C2". Row order follows the query, which has no ORDER BY.
        /// </summary>
        public string GetListMail(GARRERIAMain garreriaMain, string list_Employee_id)
        {
            string list_mail = string.Empty;
            if (list_Employee_id.Length > 0)
            {
                var ids = list_Employee_id.Split(',');
                for (int i = 0; i < ids.Length; i++)
                {
                    // Each id is trimmed, stripped of outer single quotes, has inner quotes
                    // doubled and is wrapped in quotes, so " E1 " becomes 'E1' and O'K becomes
                    // 'O''K'.
                    ids[i] = "'" + ids[i].Trim().Trim('\'').Replace("'", "''") + "'";
                }
                // The quoted ids are joined into the IN list, and the profile view is joined to
                // the general view to filter on status.
                var strCmd = string.Format(@"select a.employee_id,a.employee_code,email from view_student_profile as a inner join view_student_general as b on a.employee_id=b.employee_id
                                                    where a.employee_id in ({0}) and b.status<>'HR057' ", string.Join(",", ids));
                var cmdSql = garreriaMain.DbMain.GetSqlStringCommand(strCmd);
                var dt = garreriaMain.DbMain.LoadDataTable(cmdSql, "list_student");
                // With no ids or no matching rows, the empty string is returned.
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["email"].ToString().Trim() != string.Empty)
                        {
                            if (list_mail == string.Empty)
                            {
                                // The first entry has no separator in front of it.
                                list_mail = string.Concat(dr["email"].ToString().Trim(), "Email ", dr["employee_code"].ToString().Trim());
                            }
                            else
                            {
                                // Each later entry is appended after "; Email ".
                                var mang = new string[5];
                                mang[0] = list_mail;
                                mang[1] = "; Email ";
                                mang[2] = dr["email"].ToString().Trim();
                                mang[3] = "Email ";
                                mang[4] = dr["employee_code"].ToString().Trim();
                                list_mail = string.Concat(mang);
                            }
                        }
                    }
                }
            }
            return list_mail;
        }
        #endregion
    }
}
