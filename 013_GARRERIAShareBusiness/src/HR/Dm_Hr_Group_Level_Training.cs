using System;


namespace GARRERIA.ShareBusiness.HR
{
    #region Danh mục Nhóm cấp độ đào tạo
    /// <summary>
    /// Lookup list of training level groups over DM_HR_GROUP_LEVEL_TRAINING; unlike the
    /// content-group list it overrides the loading queries itself.
    /// </summary>
    public class Dm_Hr_Group_Level_Training : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// Danh mục Nhóm cấp đội đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Group_Level_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain)
            : base(ftsmain, "DM_HR_GROUP_LEVEL_TRAINING")
        {
            // Load dữ liệu
            LoadData();

            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm cấp đội đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty">true: Nạp dữ liệu. False: Không nạp dữ liệu</param>
        public Dm_Hr_Group_Level_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, "DM_HR_GROUP_LEVEL_TRAINING")
        {
            // When false, no query is run and DataTable is never assigned here, so callers that
            // need an empty table with the right columns must call LoadEmptyData.
            if (isempty == true)
            {
                // Load dữ liệu
                LoadData();
            }
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm cấp đội đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hr_Group_Level_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds)
            : base(ftsmain, ds, "DM_HR_GROUP_LEVEL_TRAINING")
        {
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Danh mục Nhóm cấp đội đào tạo (HR)
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Group_Level_Training(GARRERIA.Base.Systems.GARRERIAMain ftsmain, System.Data.DataSet ds, string tablename)
            : base(ftsmain, ds, tablename, "DM_HR_GROUP_LEVEL_TRAINING")
        {
            // Load thuộc tính
            LoadFields();
        }

        /// <summary>
        /// Only the id and name are registered as required; TIME_CREATE and USER_CREATE are
        /// optional.
        /// </summary>
        public override void LoadFields()
        {
            this.FieldCollection = new System.Collections.Generic.List<Base.Systems.FieldInfo>();
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL_TRAINING_ID", System.Data.DbType.AnsiString, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "LEVEL_TRAINING_NAME", System.Data.DbType.String, true));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "TIME_CREATE", System.Data.DbType.DateTime, false));
            this.FieldCollection.Add(this.GARRERIAMain.FieldManager.GetFieldInfo(this.TableName, "USER_CREATE", System.Data.DbType.AnsiString, false));
        }

        /// <summary>
        /// Rows are ordered by LEVEL_TRAINING_ID so lists show in code order.
        /// </summary>
        public override void LoadData()
        {
            // Khai báo cấu trúc truy vấn
            string StrSql = "SELECT tb.* FROM " + this.TableName + " tb ORDER BY LEVEL_TRAINING_ID ASC ";

            // Khởi tạo đối tượng
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(StrSql);

            // Thực hiện nạp dữ liệu
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // DataTable is taken from the DataSet after the fill, so it points to the table
            // LoadDataSet filled under TableName.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// WHERE 1=2 always returns no rows, which gives the table's column layout without loading
        /// any data.
        /// </summary>
        public override void LoadEmptyData()
        {
            // Khai báo cấu trúc truy vấn
            string StrSql = "SELECT tb.* FROM " + this.TableName + " tb WHERE 1=2";

            // Khởi tạo đối tượng
            System.Data.Common.DbCommand cmd = this.GARRERIAMain.DbMain.GetSqlStringCommand(StrSql);

            // Thực hiện nạp dữ liệu
            this.GARRERIAMain.DbMain.LoadDataSet(cmd, this.DataSet, this.TableName);
            // Rebinds DataTable so new rows can be added to the empty but correctly shaped table.
            this.DataTable = this.DataSet.Tables[this.TableName];
        }

        /// <summary>
        /// Phân quyền
        /// </summary>
        public override void SetRole() { this.mMIRORIAFunction = GARRERIA.Base.Security.MIRORIAFunctionCollection.CRUD_DM_HR_GROUP_LEVEL_TRAINING; }
    }
    #endregion
}
