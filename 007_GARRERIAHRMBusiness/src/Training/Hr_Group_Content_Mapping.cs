/*
 * Loads the Hr_Group_Content_Mapping table through the shared GARRERIAMain data layer into the
 * DataSet inherited from ObjectBase. LoadData selects rows by YEAR_PLAN, or by FR_KEY when
 * Is_FR_KEY is set. It then rebuilds each row's CATEGORY_CODE as a semicolon-joined list of codes
 * taken from Boolean flag columns, and accepts those changes. LoadEmptyData fetches the table's
 * columns with no rows and adds lookup tables through LoadOtherDm. CheckGroupIdYear returns the
 * next numeric suffix for a group ID prefix within a year. FR_KEY, Is_FR_KEY and YEAR_PLAN must be
 * set before LoadData is called for them to change its filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARRERIA.Base.Classes;
using GARRERIA.Base.Systems;
using System.Data;
using System.Data.Common;

using GARRERIA.HRMBusiness.Training;
using GARRERIA.HRMBusiness.OfficeManagement;
using GARRERIA.HRMBusiness.Recruitment;
namespace GARRERIA.HRMBusiness.Training
{
    /// <summary>
    /// The table name passed to the base constructor is what TableName refers to in every SQL
    /// string and DataSet lookup below.
    /// </summary>
    public class Hr_Group_Content_Mapping : ObjectBase
    {
        #region Constructors
        /// <summary>
        /// Registers the fields first and then loads data at once. Is_FR_KEY is still false here,
        /// so LoadData filters on YEAR_PLAN, whose initializer has already set it to the current
        /// year.
        /// </summary>
        public Hr_Group_Content_Mapping(GARRERIAMain ftsmain)
            : base(ftsmain, "Hr_Group_Content_Mapping")
        {
            LoadFields();
            LoadData();

        }
        /// <summary>
        /// With isEmpty true nothing is read from the database. Only the field list is built, and
        /// the caller must load data later.
        /// </summary>
        public Hr_Group_Content_Mapping(GARRERIAMain ftsmain, bool isEmpty)
            : base(ftsmain, "Hr_Group_Content_Mapping")
        {
            // When data is loaded here, it happens before LoadFields. This is the reverse of the
            // one-argument constructor's order.
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();

        }
        /// <summary>
        /// The same as the two-argument form, except nodanhmuc is passed to the base class.
        /// LoadOtherDm checks NoDanhmuc before adding any lookup tables.
        /// </summary>
        public Hr_Group_Content_Mapping(GARRERIAMain ftsmain, bool isEmpty,bool nodanhmuc)
            : base(ftsmain, "Hr_Group_Content_Mapping",nodanhmuc)
        {
            if (!isEmpty)
            {
                LoadData();
            }

            LoadFields();

        }

        #endregion

        #region Load methods
        public override void LoadFields()
        {
            // Each entry describes a column's name and DbType for the field manager. FLEG_CREATE
            // is a Boolean, YEAR_PLAN, MONTH_PLAN and REMIND_DAY are Int32, and every other column
            // is a String.
            FieldCollection = new List<FieldInfo>
            {
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "YEAR_PLAN", DbType.Int32, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_ID", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GROUP_NAME", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TOTAL_HOUR", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "INPUT_PERSON", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_NH", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_TC", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_K1", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_K34", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_K2", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_AN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_NX", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_NGC", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_CKNB", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_BOT", DbType.String, false),


                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_PV", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_MS", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_K3", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_QT", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "TRAI_KAC", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BTANTOAN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SINH_HOAT_HE_THONG", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOAT_DONG_TEAM_BUILDING", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "GDD", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "SINH_HOAT_QUY_LUAT", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOP_QUAN_TRI", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HOP_TO_PHONG", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CATEGORY_CODE_ALS", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MONTH_PLAN", DbType.Int32, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "PLAN_DATE_MONTH", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "JUSTIFY_TYPE", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LY_DO", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CAN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DANH", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CHAU", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "LANCAS", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KCN_BIEP_BEN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KCN_LONG_HAU", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KCN_HL_TAC", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KCN_TANPHUOC", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KCN_HUA_TRACH", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "KCN_NHON_TRACH", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGHI_PHEP_BO_RO", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGHI_OM_DAU", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CON_SANH", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CON_DEN_1", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "CON_DEN_2", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DI_TANG_BOC", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "MA_THUONG", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DIEU_NEN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "VE_SOM", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGHI_MAT", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGHI_TAN_NHAN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGHI_GIUA_GIO", DbType.String, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "DI_MUON", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "NGUOI_THAM_GIA", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BEN_KCN", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "FLEG_CREATE", DbType.Boolean, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "REMIND_DAY", DbType.Int32, false),

                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "BSHT", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "HA_LONG", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "RAT_ROI", DbType.String, false),
                GARRERIAMain.FieldManager.GetFieldInfo(TableName, "THEO_XE_VE_MUON", DbType.String, false),

            };

            // A comma-separated list of names from FieldCollection that the base class treats as
            // excluded. The names are compared as written, including the spaces around GDD.
            ExcludedFieldList = "TRAI_KAC,DANH,CHAU,LANCAS,KCN_BIEP_BEN,KCN_LONG_HAU,KCN_HL_TAC,KCN_TANPHUOC,KCN_HUA_TRACH,KCN_NHON_TRACH,NGHI_PHEP_BO_RO,NGHI_OM_DAU,CON_SANH,CON_DEN_1,CON_DEN_2,DI_TANG_BOC,MA_THUONG,DIEU_NEN,VE_SOM,NGHI_MAT,NGHI_TAN_NHAN,NGHI_GIUA_GIO , GDD,DI_MUON,NGUOI_THAM_GIA,BEN_KCN,BSHT,HA_LONG,RAT_ROI,THEO_XE_VE_MUON";
        }
        /// <summary>
        /// This is the filter value used by LoadData when Is_FR_KEY is false. It is set to the year
        /// at construction and must be reassigned before reloading to read a different year.
        /// </summary>
        public int YEAR_PLAN = DateTime.Now.Year;
        #endregion

        /// <summary>
        /// This key is read by LoadData only when Is_FR_KEY is true.
        /// </summary>
        public Guid FR_KEY;
        /// <summary>
        /// Xác định xem có phải lấy theo Fr_Key 
        /// </summary>
        public bool Is_FR_KEY;

        /// <summary>
        /// Each lookup table is added only if no table of that name is in the DataSet yet. Repeated
        /// calls therefore don't try to add a second table with the same name, which
        /// DataSet.Tables.Add would reject.
        /// </summary>
        public override void LoadOtherDm()
        {
            if (NoDanhmuc == false)
            {
                if (DataSet.Tables.IndexOf("Dm_Lookup_1") < 0)
                {
                    DataTable tbLookup1 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lookup_1", "LOOKUP_1_CODE", "LOOKUP_NAME");
                }
                if (DataSet.Tables.IndexOf("Dm_Lookup_2") < 0)
                {
                    DataTable tbLookup2 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lookup_2", "LOOKUP_2_CODE", "LOOKUP_2_NAME");
                }
                if (DataSet.Tables.IndexOf("Dm_Lookup_3") < 0)
                {
                    DataTable tbLookup3 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lookup_3", "LOOKUP_3_CODE", "LOOKUP_DESC");
                }
                if (DataSet.Tables.IndexOf("Dm_Lookup_4") < 0)
                {
                    DataTable tbLookup4 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lookup_4", "LOOKUP_4_CODE", "LOOKUP_DESC");
                }
                if (DataSet.Tables.IndexOf("Dm_Lookup_5") < 0)
                {
                    DataTable tbLookup5 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lookup_5", "LOOKUP_5_CODE", "LOOKUP_NAME");
                }
                if (DataSet.Tables.IndexOf("Dm_Lookup_6") < 0)
                {
                    DataTable tbLookup6 = GARRERIAMain.TableManager.LoadLocalizedTable(DataSet, "Dm_Lookup_6", "LOOKUP_6_CODE", "LOOKUP_NAME");
                }
                if (DataSet.Tables.IndexOf("Dm_Data_Status") < 0)
                {
                    DataSet.Tables.Add(Ofm_Statistic.Dm_Data_Status(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Training_Month") < 0)
                {
                    DataSet.Tables.Add(Training_Month.GetTraining_Month(GARRERIAMain));
                }
                if (DataSet.Tables.IndexOf("Content_TypeGroup") < 0)
                {
                    DataSet.Tables.Add(Dm_Content_Type.Content_TypeGroup(GARRERIAMain));
                }
            }
        }
        #region data
        /// <summary>
        /// Lấy sql gốc
        /// </summary>
        /// <returns></returns>
        private string GetBaseSql()
        {
            // The {0} placeholder receives the WHERE condition. Rows are sorted by the last three
            // characters of CATEGORY_CODE, compared as text.
            return "select * from " + TableName + " where {0} order by RIGHT(CATEGORY_CODE,3) ";
        }
        public override void LoadEmptyData()
        {
            // The condition 1<>1 matches no row, so the DataSet gets the table's columns with no
            // data. This lets new rows be added against the right schema.
            String sql = String.Format(GetBaseSql(), "1<>1");
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            if (this.DataTable != null)
                this.DataTable.Clear();
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            LoadOtherDm();
        }
        public override void LoadData()
        {
            // Formatting with the literal "{0}" leaves the placeholder in place, so the second
            // Format below can fill in the condition.
            String sql = String.Format(GetBaseSql(), "{0}");

            if (Is_FR_KEY)
            {

                sql = String.Format(sql, "FR_KEY = @FR_KEY");
            }
            else
            {
                sql = String.Format(sql, "YEAR_PLAN = @YEAR_PLAN");
            }
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The parameter added must match the condition chosen above, so both branches test
            // Is_FR_KEY the same way.
            if (Is_FR_KEY)
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, FR_KEY);
            }
            else
            {
                GARRERIAMain.DbMain.AddInParameter(cmd, "YEAR_PLAN", DbType.Int32, YEAR_PLAN);
            }

            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
            // CATEGORY_CODE is replaced with the codes derived from the flag columns, not kept as
            // stored. For example, a row with only TRAI_PV and TRAI_K2 true gets "1000;1006".
            foreach (DataRow dr in DataTable.Rows)
            {
                dr["CATEGORY_CODE"] = GetItemFields(dr);
            }
            // Accepting the changes leaves the recomputed CATEGORY_CODE values marked as
            // unchanged. A later save through the DataSet will not treat them as edits.
            DataTable.AcceptChanges();
        }
        /// <summary>
        /// Finds the largest number in the last three characters of GROUP_ID among rows whose ID
        /// starts with GroupID in the given year, and returns one more than it. For example, IDs
        /// ending in 005 and 012 give 13.
        /// </summary>
        public int CheckGroupIdYear(string GroupID, int YearPlan)
        {
            // 1000 is the fallback result when no usable maximum is found.
            int result = 1000;
            string sqlQuery = "select MAX(CAST(RIGHT(GROUP_ID,3) AS INT)) from " + TableName + " where GROUP_ID like @GROUP_ID + '%' and YEAR_PLAN = @YEAR_PLAN";
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sqlQuery);
            GARRERIAMain.DbMain.AddInParameter(cmd, "GROUP_ID", DbType.String, GroupID);
            GARRERIAMain.DbMain.AddInParameter(cmd, "YEAR_PLAN", DbType.Int32, YearPlan);
            object maxSequence = GARRERIAMain.DbMain.ExecuteScalar(cmd);
                                   
            // With no matching rows, MAX returns SQL NULL, which arrives as DBNull rather than
            // null. Convert.ToInt32 then throws and the catch below returns 1000.
            if (maxSequence != null)
            {
                try
                {
                    result = Convert.ToInt32(maxSequence) + 1;
                }
                catch (Exception)
                {
                    result = 1000;
                }
            }
            return result;
        }

        private string GetItemFields(DataRow dr)
        {
            var listCheck = new List<string>();
            String fieldNames = "TRAI_PV,TRAI_BOT,TRAI_CKNB,TRAI_K2,TRAI_MS,TRAI_K3,TRAI_NX,TRAI_NGC,TRAI_AN,TRAI_TC,TRAI_K1,TRAI_K34,MA_THUONG,BTANTOAN,SINH_HOAT_HE_THONG,HOAT_DONG_TEAM_BUILDING,SINH_HOAT_QUY_LUAT,HOP_QUAN_TRI,HOP_TO_PHONG,MA_THUONG,TRAI_NH,TRAI_QT";
            // The loop runs 14 times, from i = 1000 to 1026. Index (i-1000)/2 pairs TRAI_PV with
            // 1000, TRAI_BOT with 1002, and so on up to BTANTOAN with 1026. Names after the
            // fourteenth entry in fieldNames are never read.
            for (var i = 1000; i <= 1026; i += 2)
            {
                // Each column read here must hold a value that Convert.ToBoolean accepts. A DBNull
                // value or text that is not true or false makes it throw.
                if (Convert.ToBoolean(dr[fieldNames.Split(',')[(i - 1000) / 2]]))
                {
                    listCheck.Add(i.ToString());
                }
            }
            // If no flag is set, the result is an empty string.
            return string.Join(";", listCheck);
        }
        #endregion
        /// <summary>
        /// This method differs from LoadData with Is_FR_KEY set. The rows come back unsorted, and
        /// CATEGORY_CODE keeps the value stored in the database.
        /// </summary>
        public override void LoadDataByFrkey(object fr_key)
        {
            if (this.DataTable != null)
            {
                this.DataTable.Clear();
            }
            String sql = String.Format("SELECT * FROM  {0} WHERE FR_KEY = @FR_KEY", TableName);
            DbCommand cmd = GARRERIAMain.DbMain.GetSqlStringCommand(sql);
            // The key is passed as its string form, while the parameter is declared as
            // DbType.Guid.
            GARRERIAMain.DbMain.AddInParameter(cmd, "FR_KEY", DbType.Guid, fr_key.ToString());
            GARRERIAMain.DbMain.LoadDataSet(cmd, DataSet, TableName);
            DataTable = DataSet.Tables[TableName];
        }
    }
   
}
