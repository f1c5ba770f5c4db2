/*
 * Describes the HR building-construction catalog on top of ObjectBase. The constructors either
 * load rows now, skip loading, or reuse a DataSet the caller passes in, and each one then
 * registers three fields in FieldCollection: building id, row id and company id. LoadOtherDm and
 * RefreshDm both pull the same localized lookup table into the shared DataSet, but LoadOtherDm
 * does so only when that table is not already there. SetRole assigns no security function.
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
    /// Tòa nhà xây dựng
    /// </summary>
    /// <History>-</History>
    public partial class Dm_Hr_Building_Construction : ObjectBase
    {
        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Building_Construction(GARRERIAMain ftsmain) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // Rows are loaded before the field list is built. LoadFields reads only TableName and
            // the FieldManager, so it does not depend on the loaded rows.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hr_Building_Construction(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // bool.CompareTo(false) returns 1 only for true, so rows are loaded when isempty is
            // true. For example, isempty=false gives 0 and leaves only the field list set up.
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
        public Dm_Hr_Building_Construction(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, TableInfo.TABLE_NAME)
        {
            // The caller's DataSet goes to the base class and nothing is loaded here, so whatever
            // tables it already holds are used as they are.
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="condition"></param>
        public Dm_Hr_Building_Construction(GARRERIAMain ftsmain, DataSet ds, string condition) : base(ftsmain, ds, TableInfo.TABLE_NAME)
        {
            // The condition is stored in Condittion before LoadData can run. An empty string skips
            // loading entirely, so only a non-empty condition fetches rows.
            Condittion = condition;
            if (Condittion != string.Empty)
            {
                LoadData();
            }

            LoadFields();
        }

        /// <summary>
        /// Lấy field liên quan
        /// </summary>
        public override void LoadFields()
        {
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.BUILDING_ID_COLUMN, DbType.Int64, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.ROW_ID_COLUMN, DbType.Int64, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.COMPANY_ID_COLUMN, DbType.String, true)
            };
        }

        /// <summary>
        /// Load những dm khác
        /// </summary>
        public override void LoadOtherDm()
        {
            // Tables.IndexOf returns -1 when no table of that name exists, so the lookup is loaded
            // once and later calls leave an existing table untouched.
            if (DataSet.Tables.IndexOf(StringTable.GetString(82909)) < 0)
            {
                DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.GetString(82909), StringTable.GetString(83307), StringTable.GetString(38891));
            }
        }

        /// <summary>
        /// Làm mới dm này
        /// </summary>
        public override void RefreshDm()
        {
            // Unlike LoadOtherDm, this always reloads the lookup table with the same three
            // arguments and never checks whether it is already present.
            DataTable dt = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, StringTable.GetString(82909), StringTable.GetString(83307), StringTable.GetString(38891));
        }

        #region Tách role

        /// <summary>
        /// Left empty, so this catalog sets neither of the security function fields that other
        /// catalogs assign in SetRole.
        /// </summary>
        public override void SetRole()
        {
        }

        #endregion
    }
}
