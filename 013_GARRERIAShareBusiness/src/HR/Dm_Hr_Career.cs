/*
 * Describes the HR career catalog on top of ObjectBase and adds two static helpers. The
 * constructors load rows or reuse a supplied DataSet, then register the career columns.
 * GetOccupationType builds three combobox choices from the NONE, LV1 and LV2 codes. GetCareer_Name
 * runs a parameterized query by career id and reads one name column from the first row it gets
 * back. SetRole chooses between the new and the old security function depending on
 * GARRERIAMain.IsCheckSecurityNew.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Security;
using GARRERIA.Base.Systems;
using Lookups;

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// Theo dõi nghề nghiệp
    /// </summary>
    /// <History>-</History>
    public partial class Dm_Hr_Career : ObjectBase
    {
        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        public Dm_Hr_Career(GARRERIAMain ftsmain) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // Rows are loaded first; the field list built afterwards does not depend on them.
            LoadData();
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="isempty"></param>
        public Dm_Hr_Career(GARRERIAMain ftsmain, bool isempty) : base(ftsmain, TableInfo.TABLE_NAME)
        {
            // CompareTo returns 1 only when isempty is true, so that is the only case that loads
            // rows. For example, false gives 0 and skips LoadData.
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
        public Dm_Hr_Career(GARRERIAMain ftsmain, DataSet ds) : base(ftsmain, ds, TableInfo.TABLE_NAME)
        {
            // The supplied DataSet is used as is and nothing is queried here.
            LoadFields();
        }

        /// <summary>
        /// Khởi tạo
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <param name="ds"></param>
        /// <param name="tablename"></param>
        public Dm_Hr_Career(GARRERIAMain ftsmain, DataSet ds, string tablename) : base(ftsmain, ds, tablename, TableInfo.TABLE_NAME)
        {
            // The tablename argument goes to the base class next to the fixed table name, and no
            // rows are loaded.
            LoadFields();
        }

        /// <summary>
        /// These are the raw values that GetOccupationType offers. NONE is the empty code paired
        /// with the blank first choice.
        /// </summary>
        public static string NONE = "";
        public static string LV1 = "NOT_ONPLAN";
        public static string LV2 = "ONPLAN";

        /// <summary>
        /// Hàm load loại nghề nghiệp
        /// </summary>
        /// <param name="ftsmain"></param>
        /// <returns></returns>
        public static List<ItemCombobox> GetOccupationType(GARRERIAMain ftsmain)
        {
            // The items are added in a fixed order: the blank entry first, then LV1, then LV2.
            List<ItemCombobox> items = new List<ItemCombobox>();
            items.Add(new ItemCombobox(NONE, ""));
            // The localization key is a StringTable prefix followed by the code itself, so LV1 and
            // LV2 each get their own caption while the item value stays the raw code, for example
            // "NOT_ONPLAN".
            items.Add(new ItemCombobox(LV1, ftsmain.ResourceManager.GetLocalizedText(StringTable.GetString(83678) + LV1, StringTable.GetString(83711))));
            items.Add(new ItemCombobox(LV2, ftsmain.ResourceManager.GetLocalizedText(StringTable.GetString(83678) + LV2, StringTable.GetString(83746))));
            return items;
        }

        /// <summary>
        /// Lấy field liên quan
        /// </summary>
        public override void LoadFields()
        {
            // Row id is registered here as String, whereas the building catalogs register it as
            // Int64.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.CAREER_ID_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(83818), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(83841), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(83870), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, TableInfo.ROW_ID_COLUMN, DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(38766), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(83905), DbType.String, true),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, StringTable.GetString(83926), DbType.String, true)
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

        public static string GetCareer_Name(GARRERIAMain garreriaMain, string career_id)
        {
            // The career id is sent as a bound parameter built by BuildParameterName; only the
            // table name is joined directly into the SQL text.
            string commandtext = "SELECT * FROM " + TableInfo.TABLE_NAME + " WHERE " + garreriaMain.BuildParameterName(TableInfo.CAREER_ID_COLUMN);
            DbCommand cmd = garreriaMain.DbMain.GetSqlStringCommand(commandtext);
            garreriaMain.DbMain.AddInParameter(cmd, TableInfo.CAREER_ID_COLUMN, DbType.String, career_id);
            // The query result comes back as a DataTable named after the catalog table.
            DataTable dt = garreriaMain.DbMain.LoadDataTable(cmd, TableInfo.TABLE_NAME);

            // When no row is found, an empty string is returned instead of null. When several rows
            // match, only the first one's name is used.
            if (dt.Rows.Count > 0)
            {
                // Calling ToString on a DBNull value yields an empty string, so a row with a null
                // name also returns empty.
                return dt.Rows[0][StringTable.GetString(83818)].ToString();
            }

            return string.Empty; 
        }

        #region Tách role


        public override void SetRole()
        {
            // IsCheckSecurityNew decides which of the two function fields this method fills; the
            // other field is left as it was.
            if (GARRERIAMain.IsCheckSecurityNew)
            {
                mMIRORIAFunction = MIRORIAFunctionCollection.CRUD_DM_HR_CAREER;
            }
            else
            {
                GARRERIAFunction = GARRERIAFunctionCollection.DM_HR_CAREER;
            }
        }

        #endregion
    }

   
}
