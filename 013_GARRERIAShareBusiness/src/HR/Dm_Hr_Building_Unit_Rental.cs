/*
 * Describes an HR catalog of rented apartment units on top of ObjectBase. The constructors load
 * rows now, skip loading, reuse a caller's DataSet, or bind to a named table inside that DataSet,
 * and all of them end by registering the unit's columns in FieldCollection. The field list covers
 * the building, codes, floor, unit, rented area, rented and expiry dates, and three more columns
 * whose names come from StringTable. LoadOtherDm, RefreshDm and SetRole are empty, so no lookup
 * tables are attached and no security function is set.
 */
using System.Collections.Generic;
using System.Data;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using Lookups;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Cho thuê căn hộ
    /// </summary>
    /// <History>-</History>
    public partial class Dm_Hr_Building_Unit_Rental : ObjectBase
    {
        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Building_Unit_Rental(GARRERIAMain ftsmain) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // LoadData fills this table's rows before LoadFields describes its columns.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hr_Building_Unit_Rental(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // Only isempty=true makes CompareTo return 1, so rows are fetched in that case. With
            // false it returns 0, and the object ends up with its field list but no loaded rows.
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
        public Dm_Hr_Building_Unit_Rental(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, TableInfo.TABLE_NAME)
        {
            // No loading happens here; the object works on whatever the supplied DataSet already
            // contains.
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Building_Unit_Rental(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, TableInfo.TABLE_NAME)
        {
            // The tablename argument is handed to the base class together with the fixed catalog
            // table name, and nothing is loaded here.
            LoadFields();
        }

        /// <summary>
        /// Lấy field liên quan
        /// </summary>
        public override void LoadFields()
        {
            // Each entry pairs a column with its DbType and the same true flag. The types differ
            // by column: floor is Int32, rented area is Double and both dates are DateTime. This
            // list must therefore stay in step with how the table stores those columns.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.BUILDING_ID_COLUMN, DbType.Int64, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.CODE_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.APARTMENT_CODE_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.ROW_ID_COLUMN, DbType.Int64, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.COMPANY_ID_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.FLOOR_COLUMN, DbType.Int32, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.UNIT_ID_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.RENTED_AREA_COLUMN, DbType.Double, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.RENTED_DATE_COLUMN, DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.EXPIRED_DATE_COLUMN, DbType.DateTime, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(65958), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(38753), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(38766), DbType.String, true)
            };
        }

        /// <summary>
        /// Load những dm khác
        /// </summary>
        public override void LoadOtherDm()
        {
        }

        /// <summary>
        /// Làm mới dm này
        /// </summary>
        public override void RefreshDm()
        {
        }

        #region Tách role

        /// <summary>
        /// Empty override, so no security function is assigned to this catalog.
        /// </summary>
        public override void SetRole()
        {
        }

        #endregion
    }
}
