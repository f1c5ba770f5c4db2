/*
 * Defines a data object for employee calendar mappings, with each row keyed by employee and start
 * date, plus static helpers that build lot choice lists and small lookup tables. The mapping
 * constructors optionally load data, then always register eight typed fields with the shared field
 * manager. The lot helper methods share four static lot strings, which serve both as item values
 * and as parts of localization keys, so changing one string changes both.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using GARRERIA.Base.Systems;
using GARRERIA.Base.Security;
using GARRERIA.Base.Classes;

namespace GARRERIA.ShareBusiness.HR
{
    public partial class Hr_Gg_Calender_Map : GARRERIA.Base.Classes.ObjectBase
    {
        /// <summary>
        /// When isempty is false, data loads before the field list is built; otherwise only the
        /// field definitions are set up.
        /// </summary>
        public Hr_Gg_Calender_Map(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty)
            : base(ftsmain, TABLE_NAME)
        {
            if (isempty == false)
            {
                LoadData();
            }
            // Runs on both paths, so the field collection exists even for an empty object.
            LoadFields();
        }
        /// <summary>
        /// Same as the first constructor, but forwards nodanhmuc to the base constructor.
        /// </summary>
        public Hr_Gg_Calender_Map(GARRERIA.Base.Systems.GARRERIAMain ftsmain, bool isempty, Boolean nodanhmuc)
            : base(ftsmain, TABLE_NAME, nodanhmuc)
        {
            if (isempty == false) LoadData();
            LoadFields();
        }
        public override void LoadFields()
        {
            // A new list replaces any earlier collection, so calling this again rebuilds the
            // fields rather than adding duplicates.
            base.FieldCollection = new System.Collections.Generic.List<FieldInfo>();
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_EMP_ID,DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_START_FROM, DbType.Date, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_STOP_TO, DbType.Date, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_REMARK, DbType.String, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_DAY_VALUE, DbType.Decimal, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_YEAR_VALUE, DbType.Int16, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_MONTH_VALUE, DbType.Int16, false));
            base.FieldCollection.Add(GARRERIAMain.FieldManager.GetFieldInfo(TableName, FIELD_LOT, DbType.String, false));
        }
        public override void SetRole()
        {
            // Assigns the no-permission function value to this object regardless of user.
            this.mMIRORIAFunction = MIRORIAFunctionCollection.MIRORIA_NOT_PERMISSION;
        }
        public override void LoadEmptyData()
        {
            base.LoadEmptyData();
            // The composite key allows one row per employee and start date, so adding a second row
            // with the same pair raises a ConstraintException.
            DataTable.PrimaryKey = new DataColumn[]{DataSet.Tables[TABLE_NAME].Columns[FIELD_EMP_ID],
                                                     DataSet.Tables[TABLE_NAME].Columns[FIELD_START_FROM]
                                                    };
        }


    }
}

namespace GARRERIA.ShareBusiness.HR
{
    /// <summary>
    /// All lot lists below draw on the same four static values, so each list's values match the
    /// others.
    /// </summary>
    public class Hr_LOT_Status
    {
        public Hr_LOT_Status()
        {
        }
        public static string LOT1 = "LOT 1";
        public static string LOT2 = "LOT 2";
        public static string LOT3 = "LOT 3";
        public static string LOT4 = "LOT 4";

        /// <summary>
        /// Each message key is the prefix joined directly to the lot string, with no separator; for
        /// example, LOT1 gives "System.Investment.PriceLOT 1".
        /// </summary>
        public static List<ItemCombobox> GetResultLot(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();
            collection.Add(new ItemCombobox(LOT1, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT1)));
            collection.Add(new ItemCombobox(LOT2, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT2)));
            collection.Add(new ItemCombobox(LOT3, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT3)));
            collection.Add(new ItemCombobox(LOT4, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT4)));
            return collection;
        }
        /// <summary>
        /// Same as GetResultLot but leaves out LOT3.
        /// </summary>
        public static List<ItemCombobox> GetResultLot_SA_CH_CN(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();
            collection.Add(new ItemCombobox(LOT1, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT1)));
            collection.Add(new ItemCombobox(LOT2, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT2)));
            collection.Add(new ItemCombobox(LOT4, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT4)));
            return collection;
        }
        /// <summary>
        /// Offers only the first two lots.
        /// </summary>
        public static List<ItemCombobox> GetLot_SA_CH(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();
            collection.Add(new ItemCombobox(LOT1, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT1)));
            collection.Add(new ItemCombobox(LOT2, ftsmain.MsgManager.Localize("System.Investment.Price" + LOT2)));
            return collection;
        }
        /// <summary>
        /// Returns the raw lot strings in order, without localization.
        /// </summary>
        public static List<string> GetLotInShift(GARRERIAMain ftsmain)
        {
            List<string> collection = new List<string>();
            collection.Add(LOT1);
            collection.Add(LOT2);
            collection.Add(LOT3);
            collection.Add(LOT4);
            return collection;
        }
        /// <summary>
        /// Uses fixed literal labels that match the lot values, instead of localized text.
        /// </summary>
        public static List<ItemCombobox> GetLotSA_CH_CN(GARRERIAMain ftsmain)
        {
            List<ItemCombobox> collection = new List<ItemCombobox>();
            collection.Add(new ItemCombobox(LOT1, "LOT 1"));
            collection.Add(new ItemCombobox(LOT2, "LOT 2"));
            collection.Add(new ItemCombobox(LOT4, "LOT 4"));
            return collection;
        }
        public static DataTable Dm_From(GARRERIAMain ftsmain)
        {
            // Columns added by name alone are string typed, so the integer ids 1 and 2 are stored
            // as "1" and "2".
            DataTable dt = new DataTable("LOT_STATUS");
            DataColumn pIDCol = dt.Columns.Add("LOT_ID");
            DataColumn pValueCol = dt.Columns.Add("LOT_VALUE");
            // LOT_ID is the key, so a repeated id in the rows below would throw.
            dt.PrimaryKey = new DataColumn[] { dt.Columns["LOT_ID"] };
            dt.Rows.Add(new object[] { 1, ftsmain.ResourceManager.GetLocalizedText("Master.HR.Calender_Map.FROM_LOT", LOT1) });
            dt.Rows.Add(new object[] { 2, ftsmain.ResourceManager.GetLocalizedText("Master.HR.Calender_Map.FROM_LOT", LOT2) });
            return dt;
        }
        public static DataTable Dm_To(GARRERIAMain ftsmain)
        {
            DataTable dt = new DataTable("LOT_STATUS");
            DataColumn pIDCol = dt.Columns.Add("LOT_ID");
            DataColumn pValueCol = dt.Columns.Add("LOT_VALUE");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["LOT_ID"] };
            // Same layout as Dm_From with the TO_LOT resource, but the rows are added in reverse
            // order, LOT2 before LOT1.
            dt.Rows.Add(new object[] { 2, ftsmain.ResourceManager.GetLocalizedText("Master.HR.Calender_Map.TO_LOT", LOT2) });
            dt.Rows.Add(new object[] { 1, ftsmain.ResourceManager.GetLocalizedText("Master.HR.Calender_Map.TO_LOT", LOT1) });
            return dt;
        }
    }
}
