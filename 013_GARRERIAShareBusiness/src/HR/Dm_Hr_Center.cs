/*
 * Describes the HR center catalog on top of ObjectBase. The constructors load rows now, skip
 * loading, or reuse a caller's DataSet, optionally under another table name. Each then registers
 * the center code, location, workplace, row id, company, alt and center name columns. SetRole
 * always ties the catalog to the new-style CRUD function and does not check IsCheckSecurityNew the
 * way the career catalog does.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Bộ phận
    /// </summary>
    /// <History>-</History>
    public partial class Dm_Hr_Center : ObjectBase
    {
        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Center(GARRERIAMain ftsmain) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // Data is loaded before the field list is set up.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hr_Center(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // isempty=true makes CompareTo return 1 and loads rows; false returns 0 and builds
            // only the field list.
            if (1 == isempty.CompareTo(false))
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        public Dm_Hr_Center(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, TableInfo.TABLE_NAME)
        {
            // The caller's DataSet is reused and nothing is loaded here.
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Center(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, TableInfo.TABLE_NAME)
        {
            // tablename is passed to the base class along with the fixed table name; no rows are
            // fetched.
            LoadFields();
        }

        /// <summary>
        /// Lấy field liên quan
        /// </summary>
        public override void LoadFields()
        {
            // All seven columns are registered as String, including row id, with the same true
            // flag on each.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.CENTER_CODE_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.LOCATION_CODE_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.WORKPLACE_CODE_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.ROW_ID_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.COMPANY_ID_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.ALT_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.CENTER_NAME_COLUMN, DbType.String, true)
            };
        }

        #region Tách role

        /// <summary>
        /// Thiết lập role quy ước kiểm tra security
        /// </summary>
        public override void SetRole()
        {
            // This is set unconditionally, so the old-style GARRERIAFunction field is never
            // assigned for this catalog.
            mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_CENTER;
        }

        #endregion
    }
}
