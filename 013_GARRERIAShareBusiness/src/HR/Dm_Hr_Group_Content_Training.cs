namespace GARRERIA.ShareBusiness.HR
{
    #region Danh mục Nhóm nội dung đào tạo
    /// <summary>
    /// Lookup list of training content groups over DM_HR_GROUP_CONTENT_TRAINING; AddNew fills its
    /// code, key and creating user, and GetListGroupId backs the duplicate-code check.
    /// </summary>
    public class Dm_Hr_Group_Content_Training : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Danh mục Nhóm nội dung đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Group_Content_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_GROUP_CONTENT_TRAINING")
        {
            // Giá trị mặc định
            this.IsCheckId = true;

            // Load dữ liệu
            LoadData();

            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm nội dung đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty">true: Nạp dữ liệu. False: Không nạp dữ liệu</param>
        public Dm_Hr_Group_Content_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_HR_GROUP_CONTENT_TRAINING")
        {
            // Giá trị mặc định
            this.IsCheckId = false;
            // Only this constructor and the first one load rows; the DataSet constructors use
            // whatever the caller passed and only register fields.
            if (isempty == true)
            {
                // Load dữ liệu
                LoadData();
            }
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm nội dung đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hr_Group_Content_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "DM_HR_GROUP_CONTENT_TRAINING")
        {
            // Giá trị mặc định
            this.IsCheckId = false;

            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm nội dung đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Group_Content_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HR_GROUP_CONTENT_TRAINING")
        {
            // Giá trị mặc định
            this.IsCheckId = false;

            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Rebuilds the field list from scratch on each call, so calling it twice does not
        /// duplicate entries.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_CONTENT_TRAINING_ID", System.Data.DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_CONTENT_TRAINING_NAME", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_CREATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_CREATE", System.Data.DbType.AnsiString, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "GROUP_CONTENT_TRAINING_CODE", System.Data.DbType.String, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "PR_KEY", System.Data.DbType.Decimal, false));
        }

        /// <summary>
        /// The new row gets its code and PR_KEY from two separate GetNumberKey calls, so both carry
        /// the same number only if nothing changes the table in between.
        /// </summary>
        public override System.Data.DataRow AddNew()
        {
            System.Data.DataRow dr = this.DataTable.NewRow();
            // The code is the configured prefix followed by the current day's largest PR_KEY, for
            // example prefix "NC" and key 20240101005 give "NC20240101005".
            dr["GROUP_CONTENT_TRAINING_ID"] = NewGROUP_CONTENT_TRAINING_ID();
            dr["PR_KEY"] = GetNumberKey();
            dr["USER_CREATE"] = this.GARRERIAMain.UserInfo.UserID;
            this.DataTable.Rows.Add(dr);
            return dr;
        }
        /// <summary>
        /// Tạo mới mã nhóm nội dung đào tạo
        /// </summary>
        /// <returns></returns>
        private string NewGROUP_CONTENT_TRAINING_ID()
        {
            // If the prefix variable cannot be read, the exception is swallowed and the code is
            // the bare number.
            string MENU_ITEM = string.Empty;
            try
            {
                MENU_ITEM = this.GARRERIAMain.SystemVars.GetSystemVar("GROUP_CONTENT_TRAINING_PREFINX").ToString();
            }
            catch (System.Exception)
            {
            }
            // On a day with no rows yet this is 0, so the code ends in "0".
            decimal NUMBER = GetNumberKey();
            MENU_ITEM = MENU_ITEM + NUMBER.ToString();
            return MENU_ITEM;
        }

        /// <summary>
        /// Returns only the configured prefix, or an empty string when it cannot be read; no number
        /// is appended.
        /// </summary>
        public string GetPR_KEY_Number()
        {
            string PR_KEY_Number = string.Empty;
            try
            {
                PR_KEY_Number = this.GARRERIAMain.SystemVars.GetSystemVar("GROUP_CONTENT_TRAINING_PREFINX").ToString();
            }
            catch (System.Exception)
            {
            }
            return PR_KEY_Number;
        }
        /// <summary>
        /// lấy ID theo ngày tháng năm
        /// </summary>
        /// <returns></returns>
        public decimal GetNumberKey()
        {
            // Stays 0 when the table has no PR_KEY starting with today's date, because MAX then
            // returns NULL.
            decimal ID = 0;

            // Finds today's largest key by matching the first eight characters of PR_KEY against
            // the database date as yyyymmdd; it uses the database clock, not the client clock, and
            // returns that maximum without adding one.
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand("SELECT MAX(PR_KEY) FROM " + this.TableName + " WHERE  substr(PR_KEY, 1, 8) = to_char(sysdate, 'yyyymmdd')");
            object executeScalar = this.GARRERIAMain.DbMain.ExecuteScalar(cmd);
            if ((executeScalar != null) && (executeScalar != System.DBNull.Value))
            {
                ID = System.Convert.ToDecimal(executeScalar);
            }
            return ID;
        }
        /// <summary>
        /// Phân quyền
        /// </summary>
        public override void SetRole() { this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_CONTENT_TRAINING; }

        /// <summary>
        /// Kiểm tra dữ liệu là trùng 
        /// Dm_Hr_Group_Content_Training
        /// </summary>
        /// <returns></returns>
        public System.Data.DataTable GetListGroupId(string GROUP_CONTENT)
        {

            // Runs against the fixed table name rather than TableName, so the check covers stored
            // rows and not unsaved rows in this object's DataTable.
            string sql = @"
            SELECT* FROM DM_HR_GROUP_CONTENT_TRAINING WHERE GROUP_CONTENT_TRAINING_CODE = :GROUP_CONTENT_TRAINING_CODE
            ";
            System.Data.Common.DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);

            GARRERIAMain.DbMain.AddInParameter(cmd, "GROUP_CONTENT_TRAINING_CODE", System.Data.DbType.String, GROUP_CONTENT);
            // An empty result means the code is not yet used; any row means a duplicate.
            System.Data.DataTable dt = this.GARRERIAMain.DbMain.LoadDataTable(cmd, this.TableName);
            return dt;

        }
    }
    #endregion
}
